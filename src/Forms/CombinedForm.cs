using System;
using System.Drawing;
using System.Windows.Forms;
using BaseImplementModule.Commons.Forms;
using ParamManager.Commons;

namespace ParamManager.Functions.Forms
{
    /// <summary>
    /// Màn hình ghép: mỗi thẻ (tab) chứa một màn hình có sẵn của module, được khởi động trong thẻ
    /// như cách host khởi động một màn hình (Module, Monitor, IsReadOnly, connectHandler, LoadData).
    /// Nút Đóng của một phần đóng cả màn hình.
    /// </summary>
    public class CombinedForm : BaseDialog
    {
        private readonly TabControl tabParts = new TabControl();
        private readonly BaseDialog[] parts;

        protected CombinedForm(string functionId, string title, params Type[] partTypes)
        {
            FunctionID = functionId;
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            tabParts.Dock = DockStyle.Fill;
            Controls.Add(tabParts);
            parts = new BaseDialog[partTypes.Length];
            Size largest = Size.Empty;
            for (int i = 0; i < partTypes.Length; i++)
            {
                BaseDialog part = (BaseDialog)Activator.CreateInstance(partTypes[i]);
                part.TopLevel = false;
                part.FormBorderStyle = FormBorderStyle.None;
                part.Dock = DockStyle.Fill;
                part.FormClosed += delegate { Close(); };
                largest = new Size(Math.Max(largest.Width, part.ClientSize.Width), Math.Max(largest.Height, part.ClientSize.Height));
                TabPage page = new TabPage(part.Text);
                page.Name = "tab" + partTypes[i].Name;
                page.Controls.Add(part);
                tabParts.TabPages.Add(page);
                parts[i] = part;
            }
            ClientSize = new Size(largest.Width + 8, largest.Height + 30);
        }

        public override void connectHandler()
        {
            foreach (BaseDialog part in parts)
            {
                part.Module = Module;
                part.Monitor = Monitor;
                part.IsReadOnly = IsReadOnly;
                part.connectHandler();
            }
        }

        public override void LoadData()
        {
            foreach (BaseDialog part in parts)
                part.LoadData();
        }

        /// <summary>
        /// Các phần chỉ được hiện khi màn hình đã mở, để việc mở hộp thoại không khóa chúng.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            foreach (BaseDialog part in parts)
                part.Show();
        }
    }

    /// <summary>
    /// Vật liệu phòng khám, Nhà cung cấp
    /// </summary>
    public class MaterialSupplierForm : CombinedForm
    {
        public MaterialSupplierForm()
            : base(Constants.MATERIAL_SUPPILER_ID, "Vật liệu phòng khám, Nhà cung cấp", typeof(ParamMaterial), typeof(SupplierManagerForm))
        {
        }
    }

    /// <summary>
    /// Họ thủ thuật, Thủ thuật, Mẫu đợt khám
    /// </summary>
    public class RelativeParamActExamineTypeForm : CombinedForm
    {
        public RelativeParamActExamineTypeForm()
            : base(Constants.RELATIVE_PARAMACT_EXAMINETYPE_ID, "Họ thủ thuật, Thủ thuật, Mẫu đợt khám", typeof(RelativeParamActForm), typeof(ActParamManagerForm), typeof(ExamineParam))
        {
        }
    }
}
