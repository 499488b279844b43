// Stand-in for the maker's SupportLibrary (SupportLibrary.Configurations): the database settings
// panel of the system settings screen. It shows one labelled text box per public string property of
// DBInfoEntity, reads them back, clears them, and saves them to ConfigManager under "DB_INFO"; an edit
// by the user sets DbInfoChanged and raises OnDbInfoChanged.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConfigSupport;
using DBInfoEntity = Entities.SystemInfoEntities.DBInfoEntity;

namespace SupportLibrary.Configurations
{
    public class DBConfiguration : UserControl
    {
        private static readonly PropertyInfo[] Fields = typeof(DBInfoEntity).GetProperties()
            .Where(p => p.PropertyType == typeof(string) && p.CanRead && p.CanWrite).ToArray();
        private readonly TextBox[] boxes;
        private bool filling;

        public DBConfiguration()
        {
            boxes = new TextBox[Fields.Length];
            for (int i = 0; i < Fields.Length; i++)
            {
                string name = Fields[i].Name;
                Controls.Add(new Label { Text = name, Left = 3, Top = 6 + 26 * i, Width = 110 });
                boxes[i] = new TextBox { Name = "txt_" + name, Left = 118, Top = 3 + 26 * i, Width = 300 };
                boxes[i].UseSystemPasswordChar = name.IndexOf("pass", StringComparison.OrdinalIgnoreCase) >= 0;
                boxes[i].TextChanged += Field_TextChanged;
                Controls.Add(boxes[i]);
            }
        }

        /// <summary>Raised when the user edits a field.</summary>
        public event EventHandler OnDbInfoChanged;

        /// <summary>The settings last shown (null when cleared).</summary>
        public DBInfoEntity DBInfo { get; set; }

        /// <summary>Set by the user's edits; the screen clears it after loading.</summary>
        public bool DbInfoChanged { get; set; }

        private void Field_TextChanged(object sender, EventArgs e)
        {
            if (filling) return;
            DbInfoChanged = true;
            EventHandler handler = OnDbInfoChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public void ShowDBInfo(DBInfoEntity dbInfo)
        {
            DBInfo = dbInfo;
            Fill(i => dbInfo == null ? "" : (string)Fields[i].GetValue(dbInfo, null) ?? "");
        }

        public void ClearDBInfo()
        {
            DBInfo = null;
            Fill(i => "");
        }

        private void Fill(Func<int, string> value)
        {
            filling = true;
            for (int i = 0; i < boxes.Length; i++) boxes[i].Text = value(i);
            filling = false;
        }

        /// <summary>The settings as the fields show them; null (after telling the user) when they were
        /// edited and a field other than a password is left empty.</summary>
        public DBInfoEntity getDBInfoFromUI()
        {
            var entity = new DBInfoEntity();
            for (int i = 0; i < boxes.Length; i++)
            {
                string text = boxes[i].Text.Trim();
                if (DbInfoChanged && text.Length == 0 && !boxes[i].UseSystemPasswordChar)
                {
                    Forms.ExMessageBox.Show("Bạn hãy nhập " + Fields[i].Name + " của cơ sở dữ liệu", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    boxes[i].Focus();
                    return null;
                }
                Fields[i].SetValue(entity, text, null);
            }
            return entity;
        }

        /// <summary>Stores <paramref name="dbInfo"/> under "DB_INFO" and saves the settings. Returns
        /// Ignore when it differs from what was stored (the program must restart to use it), else OK.</summary>
        public DialogResult SaveConfig(DBInfoEntity dbInfo)
        {
            ConfigManager config = ConfigManager.getConfiguration();
            var stored = config.getConfig("DB_INFO") as DBInfoEntity;
            bool changed = stored == null || Fields.Any(f => (string)f.GetValue(stored, null) != (string)f.GetValue(dbInfo, null));
            config.AddConfig("DB_INFO", dbInfo);
            config.Save();
            DBInfo = dbInfo;
            DbInfoChanged = false;
            return changed ? DialogResult.Ignore : DialogResult.OK;
        }
    }
}
