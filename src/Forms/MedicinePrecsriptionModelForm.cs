/*
 * Runs a two-tab dialog: one tab edits single medicines, the other edits prescription templates
 * made of medicine rows with a quantity and directions. LoadData fills both tabs, and clicking the
 * tab strip reloads whichever tab is showing. On the medicine tab, the selected row's Tag entity
 * feeds the detail fields; StateForm switches between browsing and editing, and btSave_Click
 * builds, checks and stores a new entity. On the template tab, pp_list and m_list hold the
 * templates and medicines read by LoadListData. Picked medicines become template rows; while
 * editing an existing template these row changes are written at once, otherwise only when the
 * template is saved. After a template is inserted, updated or deleted, the Monitor handlers
 * rebuild the list.
 */
namespace ParamManager.Functions.Forms
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Entities;
	using Entities.Commons;
	using Entities.PrimaryKeys;
	using ISevicesLib;
	using ISevicesLib.Factories;
	using BaseImplementModule.Commons.Forms;
	using Monitors.Events;
	using AppcationExceptions;
	using Translator;
	using SupportLibrary.Forms;
	using ParamManager.Commons;

	public class MedicinePrecsriptionModelForm : BaseDialog
	{
		private TextBox txtNameSearch;
		private Label label10;
		private Label label3;
		private Label label2;
		private Button bntSearch;
		private Label label8;
		private ComboBox cbbUnit;
		private Label label6;
		private Label label5;
		private Label label7;
		private Label label9;
		private Label label4;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
        private TabPage tabMauDonThuoc;
        private Button bntClose2;
        private GroupBox groupBox2;
        private Button bt_PrescriptionModelSearch;
        private Label label22;
        private TextBox txt_PrescriptionModelCodeSearch;
        private Label label23;
        private TextBox txt_PrescriptionModelNameSearch;
        private Button bt_Select;
        private Button bt_MedicineSearch;
        private ListViewSorter.ExListViewSorter lv_Medicine;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader12;
        private TextBox txt_MedicineName;
        private Label label17;
        private CheckBox cb_ShowMedicine;
        private ListViewSorter.ListViewEx lv_PrescriptionMedicine;
        private ColumnHeader columnHeader17;
        private ColumnHeader columnHeader18;
        private ColumnHeader columnHeader19;
        private ColumnHeader columnHeader20;
        private Button bt_DeleteMedicine;
        private CheckBox cb_ShowPrescription;
        private Label label18;
        private Label label19;
        private TextBox txt_PrescriptionDesInfo;
        private Button bt_Cancel;
        private Button bt_Save;
        private Button bt_Delete;
        private Button bt_Modify;
        private Button bt_Add;
        private ListViewSorter.ExListViewSorter lv_PrescriptionModel;
        private ColumnHeader columnHeader21;
        private ColumnHeader columnHeader22;
        private TextBox txt_PrescriptionCodeInfo;
        private TextBox txt_PrescriptionNameInfo;
        private Label label20;
        private Label label21;

		private TabControl tabThuoc_MauDonThuoc;
		private TabPage tabThuoc;
		/// <summary>
		/// Container handed to the base dialog's Dispose; stays null unless the designer adds
		/// components to it.
		/// </summary>
		private Container components = null;
		private GroupBox groupBox1;
		private TextBox txtNameSearchMedicine;
		private Label label1;
		private Button bntSearchMedicine;
		private Button btDelete;
		private Button bntClose1;
		private Button btEdit;
		private Button btAdd;
		private Button btCancel;
		private Button btSave;
		private GroupBox groupBox3;
		private TextBox txtNote;
		private Label label12;
		private ComboBox cbbUnitMedicine;
		private Label label13;
		private TextBox txtProducer;
		private Label label14;
		private Label label15;
		private Label label16;
		private Label label24;
		private TextBox txt_UnitType;
		private TextBox txtMedicineName;
		private Label label25;
		private TextBox txtMedicineID;
		private Label label26;
		private Label label27;
		private ListViewSorter.ExListViewSorter lvMedicine;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeader6;
		/// <summary>
		/// True while the medicine tab is adding a new medicine, false while it is editing the
		/// selected one. SetMedicineEntity, HasInvalidMedicineInput and btSave_Click all branch on
		/// it.
		/// </summary>
		private bool isAddingMedicine = true;
		/// <summary>
		/// When set, TexttxtStore removes the first character of txtStore before it is parsed;
		/// btSave_Click clears all three flags after a successful save.
		/// </summary>
		private bool store = false;
		private bool sell = false;
		private bool life = false;
		
		/// <summary>
		/// Set by bt_Modify_Click and cleared by bt_Add_Click. It also decides which service call
		/// bt_Save_Click makes.
		/// </summary>
		private bool isEditingPrescription = false;
		/// <summary>
		/// Template being edited or deleted: the Tag of the selected template row, taken in
		/// bt_Modify_Click or bt_Delete_Click and set to null by bt_Add_Click.
		/// UpdateParamPrescription changes this object in place.
		/// </summary>
		private ParamPrescriptionEntity paramPrescription_entity = null;
		/// <summary>
		/// Snapshot of all templates from LoadListData; used to rebuild the template list after
		/// monitor events and when the "show all" box changes.
		/// </summary>
		private IList<ParamPrescriptionEntity> pp_list = new List<ParamPrescriptionEntity>();
		/// <summary>
		/// Snapshot of all medicines from LoadListData. MedicineByCode turns row codes back into
		/// entities when a template is saved, and the "show all" box reloads the pick list from it.
		/// </summary>
		private IList<MedicineEntity> m_list = new List<MedicineEntity>();
		private WindowsControlLibrary1.ControlNumberEdit txtServiceLife;
        private TextBoxEditorControl.TextBoxEditor txtSellPrice;
        private TextBoxEditorControl.TextBoxEditor txtStore;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a call with disposing true releases the designer container; the base dialog is
			// disposed in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}	
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.txtNameSearch = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.bntSearch = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.cbbUnit = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.tabMauDonThuoc = new System.Windows.Forms.TabPage();
			this.bntClose2 = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.bt_PrescriptionModelSearch = new System.Windows.Forms.Button();
			this.label22 = new System.Windows.Forms.Label();
			this.txt_PrescriptionModelCodeSearch = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.txt_PrescriptionModelNameSearch = new System.Windows.Forms.TextBox();
			this.bt_Select = new System.Windows.Forms.Button();
			this.bt_MedicineSearch = new System.Windows.Forms.Button();
			this.lv_Medicine = new ListViewSorter.ExListViewSorter();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.txt_MedicineName = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.cb_ShowMedicine = new System.Windows.Forms.CheckBox();
			this.lv_PrescriptionMedicine = new ListViewSorter.ListViewEx();
			this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
			this.bt_DeleteMedicine = new System.Windows.Forms.Button();
			this.cb_ShowPrescription = new System.Windows.Forms.CheckBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.txt_PrescriptionDesInfo = new System.Windows.Forms.TextBox();
			this.bt_Cancel = new System.Windows.Forms.Button();
			this.bt_Save = new System.Windows.Forms.Button();
			this.bt_Delete = new System.Windows.Forms.Button();
			this.bt_Modify = new System.Windows.Forms.Button();
			this.bt_Add = new System.Windows.Forms.Button();
			this.lv_PrescriptionModel = new ListViewSorter.ExListViewSorter();
			this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
			this.txt_PrescriptionCodeInfo = new System.Windows.Forms.TextBox();
			this.txt_PrescriptionNameInfo = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.tabThuoc_MauDonThuoc = new System.Windows.Forms.TabControl();
			this.tabThuoc = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtNameSearchMedicine = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.bntSearchMedicine = new System.Windows.Forms.Button();
			this.btDelete = new System.Windows.Forms.Button();
			this.bntClose1 = new System.Windows.Forms.Button();
			this.btEdit = new System.Windows.Forms.Button();
			this.btAdd = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.btSave = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtServiceLife = new WindowsControlLibrary1.ControlNumberEdit();
            this.txtSellPrice = new TextBoxEditorControl.TextBoxEditor();
            this.txtStore = new TextBoxEditorControl.TextBoxEditor();
			this.txtNote = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.cbbUnitMedicine = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txtProducer = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.txt_UnitType = new System.Windows.Forms.TextBox();
			this.txtMedicineName = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.txtMedicineID = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.lvMedicine = new ListViewSorter.ExListViewSorter();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.tabMauDonThuoc.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabThuoc_MauDonThuoc.SuspendLayout();
			this.tabThuoc.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtNameSearch
			// 
			this.txtNameSearch.Location = new System.Drawing.Point(75, 21);
			this.txtNameSearch.Name = "txtNameSearch";
			this.txtNameSearch.Size = new System.Drawing.Size(165, 20);
			this.txtNameSearch.TabIndex = 1;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 28);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(56, 13);
			this.label10.TabIndex = 4;
			this.label10.Text = "Tên thuốc";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Tên thuốc";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 30);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(52, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Mã thuốc";
			// 
			// bntSearch
			// 
			this.bntSearch.Image = global::ParamManager.Properties.Resources.Zoom_16x16;
			this.bntSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bntSearch.Location = new System.Drawing.Point(243, 18);
			this.bntSearch.Name = "bntSearch";
			this.bntSearch.Size = new System.Drawing.Size(73, 23);
			this.bntSearch.TabIndex = 2;
			this.bntSearch.Text = "&Tìm kiếm";
			this.bntSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bntSearch.UseVisualStyleBackColor = true;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 210);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(59, 13);
			this.label8.TabIndex = 3;
			this.label8.Text = "Công dụng";
			// 
			// cbbUnit
			// 
			this.cbbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbUnit.FormattingEnabled = true;
			this.cbbUnit.ItemHeight = 13;
			this.cbbUnit.Location = new System.Drawing.Point(223, 183);
			this.cbbUnit.Name = "cbbUnit";
			this.cbbUnit.Size = new System.Drawing.Size(98, 21);
			this.cbbUnit.TabIndex = 7;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 186);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(92, 13);
			this.label6.TabIndex = 0;
			this.label6.Text = "Thời gian sử dụng";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 160);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(63, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Sản xuất tại";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 134);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(65, 13);
			this.label7.TabIndex = 0;
			this.label7.Text = "Đơn giá bán";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 82);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(38, 13);
			this.label9.TabIndex = 0;
			this.label9.Text = "Đơn vị";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 108);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(71, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Đơn giá nhập";
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Mã";
			this.columnHeader1.Width = 71;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Tên thuốc";
			this.columnHeader2.Width = 145;
			// 
			// tabMauDonThuoc
			// 
			this.tabMauDonThuoc.Controls.Add(this.bntClose2);
			this.tabMauDonThuoc.Controls.Add(this.groupBox2);
			this.tabMauDonThuoc.Controls.Add(this.bt_Select);
			this.tabMauDonThuoc.Controls.Add(this.bt_MedicineSearch);
			this.tabMauDonThuoc.Controls.Add(this.lv_Medicine);
			this.tabMauDonThuoc.Controls.Add(this.txt_MedicineName);
			this.tabMauDonThuoc.Controls.Add(this.label17);
			this.tabMauDonThuoc.Controls.Add(this.cb_ShowMedicine);
			this.tabMauDonThuoc.Controls.Add(this.lv_PrescriptionMedicine);
			this.tabMauDonThuoc.Controls.Add(this.bt_DeleteMedicine);
			this.tabMauDonThuoc.Controls.Add(this.cb_ShowPrescription);
			this.tabMauDonThuoc.Controls.Add(this.label18);
			this.tabMauDonThuoc.Controls.Add(this.label19);
			this.tabMauDonThuoc.Controls.Add(this.txt_PrescriptionDesInfo);
			this.tabMauDonThuoc.Controls.Add(this.bt_Cancel);
			this.tabMauDonThuoc.Controls.Add(this.bt_Save);
			this.tabMauDonThuoc.Controls.Add(this.bt_Delete);
			this.tabMauDonThuoc.Controls.Add(this.bt_Modify);
			this.tabMauDonThuoc.Controls.Add(this.bt_Add);
			this.tabMauDonThuoc.Controls.Add(this.lv_PrescriptionModel);
			this.tabMauDonThuoc.Controls.Add(this.txt_PrescriptionCodeInfo);
			this.tabMauDonThuoc.Controls.Add(this.txt_PrescriptionNameInfo);
			this.tabMauDonThuoc.Controls.Add(this.label20);
			this.tabMauDonThuoc.Controls.Add(this.label21);
			this.tabMauDonThuoc.Location = new System.Drawing.Point(4, 22);
			this.tabMauDonThuoc.Name = "tabMauDonThuoc";
			this.tabMauDonThuoc.Padding = new System.Windows.Forms.Padding(3);
			this.tabMauDonThuoc.Size = new System.Drawing.Size(700, 575);
			this.tabMauDonThuoc.TabIndex = 1;
			this.tabMauDonThuoc.Text = "Mẫu đơn thuốc";
			this.tabMauDonThuoc.UseVisualStyleBackColor = true;
			// 
			// bntClose2
			// 
			this.bntClose2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bntClose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bntClose2.Image = global::ParamManager.Properties.Resources.Close_16x16;
			this.bntClose2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bntClose2.Location = new System.Drawing.Point(608, 548);
			this.bntClose2.Name = "bntClose2";
			this.bntClose2.Size = new System.Drawing.Size(75, 23);
			this.bntClose2.TabIndex = 44;
			this.bntClose2.Text = "Đóng";
			this.bntClose2.UseVisualStyleBackColor = true;
			this.bntClose2.Click += new System.EventHandler(this.bntClose2_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.bt_PrescriptionModelSearch);
			this.groupBox2.Controls.Add(this.label22);
			this.groupBox2.Controls.Add(this.txt_PrescriptionModelCodeSearch);
			this.groupBox2.Controls.Add(this.label23);
			this.groupBox2.Controls.Add(this.txt_PrescriptionModelNameSearch);
			this.groupBox2.Location = new System.Drawing.Point(4, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(532, 52);
			this.groupBox2.TabIndex = 43;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Thông tin tìm kiếm";
			// 
			// bt_PrescriptionModelSearch
			// 
			this.bt_PrescriptionModelSearch.Image = global::ParamManager.Properties.Resources.Zoom_16x16;
			this.bt_PrescriptionModelSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_PrescriptionModelSearch.Location = new System.Drawing.Point(449, 19);
			this.bt_PrescriptionModelSearch.Name = "bt_PrescriptionModelSearch";
			this.bt_PrescriptionModelSearch.Size = new System.Drawing.Size(75, 23);
			this.bt_PrescriptionModelSearch.TabIndex = 2;
			this.bt_PrescriptionModelSearch.Text = "Tìm";
			this.bt_PrescriptionModelSearch.UseVisualStyleBackColor = true;
			this.bt_PrescriptionModelSearch.Click += new System.EventHandler(this.bt_PrescriptionModelSearch_Click);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(6, 24);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(74, 13);
			this.label22.TabIndex = 0;
			this.label22.Text = "Mã đơn thuốc";
			// 
			// txt_PrescriptionModelCodeSearch
			// 
			this.txt_PrescriptionModelCodeSearch.Location = new System.Drawing.Point(86, 21);
			this.txt_PrescriptionModelCodeSearch.MaxLength = 20;
			this.txt_PrescriptionModelCodeSearch.Name = "txt_PrescriptionModelCodeSearch";
			this.txt_PrescriptionModelCodeSearch.Size = new System.Drawing.Size(93, 20);
			this.txt_PrescriptionModelCodeSearch.TabIndex = 0;
			this.txt_PrescriptionModelCodeSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_PrescriptionModelCodeSearch_KeyDown);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(185, 24);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(78, 13);
			this.label23.TabIndex = 0;
			this.label23.Text = "Tên đơn thuốc";
			// 
			// txt_PrescriptionModelNameSearch
			// 
			this.txt_PrescriptionModelNameSearch.Location = new System.Drawing.Point(269, 21);
			this.txt_PrescriptionModelNameSearch.MaxLength = 75;
			this.txt_PrescriptionModelNameSearch.Name = "txt_PrescriptionModelNameSearch";
			this.txt_PrescriptionModelNameSearch.Size = new System.Drawing.Size(174, 20);
			this.txt_PrescriptionModelNameSearch.TabIndex = 1;
			this.txt_PrescriptionModelNameSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_PrescriptionModelNameSearch_KeyDown);
			// 
			// bt_Select
			// 
			this.bt_Select.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bt_Select.Image = global::ParamManager.Properties.Resources.down_16x16;
			this.bt_Select.Location = new System.Drawing.Point(431, 259);
			this.bt_Select.Name = "bt_Select";
			this.bt_Select.Size = new System.Drawing.Size(36, 23);
			this.bt_Select.TabIndex = 42;
			this.bt_Select.UseVisualStyleBackColor = true;
			this.bt_Select.Click += new System.EventHandler(this.bt_Select_Click);
			// 
			// bt_MedicineSearch
			// 
			this.bt_MedicineSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bt_MedicineSearch.Image = global::ParamManager.Properties.Resources.Zoom_16x16;
			this.bt_MedicineSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_MedicineSearch.Location = new System.Drawing.Point(483, 114);
			this.bt_MedicineSearch.Name = "bt_MedicineSearch";
			this.bt_MedicineSearch.Size = new System.Drawing.Size(63, 23);
			this.bt_MedicineSearch.TabIndex = 39;
			this.bt_MedicineSearch.Text = "Tìm";
			this.bt_MedicineSearch.UseVisualStyleBackColor = true;
			this.bt_MedicineSearch.Click += new System.EventHandler(this.bt_MedicineSearch_Click);
			// 
			// lv_Medicine
			// 
			this.lv_Medicine.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader7,
            this.columnHeader12});
			this.lv_Medicine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lv_Medicine.FullRowSelect = true;
			this.lv_Medicine.HideSelection = false;
			this.lv_Medicine.Location = new System.Drawing.Point(256, 142);
			this.lv_Medicine.MultiSelect = false;
			this.lv_Medicine.Name = "lv_Medicine";
			this.lv_Medicine.Size = new System.Drawing.Size(427, 111);
			this.lv_Medicine.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lv_Medicine.TabIndex = 41;
			this.lv_Medicine.UseCompatibleStateImageBehavior = false;
			this.lv_Medicine.View = System.Windows.Forms.View.Details;
			this.lv_Medicine.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_Medicine_MouseDoubleClick);
			this.lv_Medicine.DoubleClick += new System.EventHandler(this.lv_Medicine_DoubleClick);
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Mã";
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Tên thuốc";
			this.columnHeader4.Width = 76;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Công dụng";
			this.columnHeader7.Width = 179;
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "Nước sản xuất";
			this.columnHeader12.Width = 105;
			// 
			// txt_MedicineName
			// 
			this.txt_MedicineName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txt_MedicineName.Location = new System.Drawing.Point(315, 116);
			this.txt_MedicineName.MaxLength = 50;
			this.txt_MedicineName.Name = "txt_MedicineName";
			this.txt_MedicineName.Size = new System.Drawing.Size(162, 20);
			this.txt_MedicineName.TabIndex = 38;
			this.txt_MedicineName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_MedicineName_KeyDown);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label17.Location = new System.Drawing.Point(253, 119);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(56, 13);
			this.label17.TabIndex = 37;
			this.label17.Text = "Tên thuốc";
			// 
			// cb_ShowMedicine
			// 
			this.cb_ShowMedicine.AutoSize = true;
			this.cb_ShowMedicine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cb_ShowMedicine.Location = new System.Drawing.Point(620, 124);
			this.cb_ShowMedicine.Name = "cb_ShowMedicine";
			this.cb_ShowMedicine.Size = new System.Drawing.Size(63, 17);
			this.cb_ShowMedicine.TabIndex = 40;
			this.cb_ShowMedicine.Text = "Hiện tất";
			this.cb_ShowMedicine.UseVisualStyleBackColor = true;
			this.cb_ShowMedicine.CheckStateChanged += new System.EventHandler(this.cb_ShowMedicine_CheckStateChanged);
			// 
			// lv_PrescriptionMedicine
			// 
			this.lv_PrescriptionMedicine.AllowColumnReorder = true;
			this.lv_PrescriptionMedicine.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20});
			this.lv_PrescriptionMedicine.DoubleClickActivation = false;
			this.lv_PrescriptionMedicine.FullRowSelect = true;
			this.lv_PrescriptionMedicine.Location = new System.Drawing.Point(256, 289);
			this.lv_PrescriptionMedicine.MultiSelect = false;
			this.lv_PrescriptionMedicine.Name = "lv_PrescriptionMedicine";
			this.lv_PrescriptionMedicine.Size = new System.Drawing.Size(427, 128);
			this.lv_PrescriptionMedicine.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lv_PrescriptionMedicine.TabIndex = 31;
			this.lv_PrescriptionMedicine.UseCompatibleStateImageBehavior = false;
			this.lv_PrescriptionMedicine.View = System.Windows.Forms.View.Details;
			this.lv_PrescriptionMedicine.SubItemClicked += new ListViewSorter.SubItemEventHandler(this.lv_PrescriptionMedicine_SubItemClicked);
			this.lv_PrescriptionMedicine.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_PrescriptionMedicine_MouseDoubleClick);
			// 
			// columnHeader17
			// 
			this.columnHeader17.Text = "Mã ";
			// 
			// columnHeader18
			// 
			this.columnHeader18.Text = "Tên thuốc";
			this.columnHeader18.Width = 80;
			// 
			// columnHeader19
			// 
			this.columnHeader19.Text = "Số lượng";
			this.columnHeader19.Width = 80;
			// 
			// columnHeader20
			// 
			this.columnHeader20.Text = "Hướng dẫn";
			this.columnHeader20.Width = 162;
			// 
			// bt_DeleteMedicine
			// 
			this.bt_DeleteMedicine.Image = global::ParamManager.Properties.Resources.up_16x16;
			this.bt_DeleteMedicine.Location = new System.Drawing.Point(473, 259);
			this.bt_DeleteMedicine.Name = "bt_DeleteMedicine";
			this.bt_DeleteMedicine.Size = new System.Drawing.Size(36, 24);
			this.bt_DeleteMedicine.TabIndex = 32;
			this.bt_DeleteMedicine.UseVisualStyleBackColor = true;
			this.bt_DeleteMedicine.Click += new System.EventHandler(this.bt_DeleteMedicine_Click);
			// 
			// cb_ShowPrescription
			// 
			this.cb_ShowPrescription.AutoSize = true;
			this.cb_ShowPrescription.Location = new System.Drawing.Point(184, 63);
			this.cb_ShowPrescription.Name = "cb_ShowPrescription";
			this.cb_ShowPrescription.Size = new System.Drawing.Size(63, 17);
			this.cb_ShowPrescription.TabIndex = 20;
			this.cb_ShowPrescription.Text = "Hiện tất";
			this.cb_ShowPrescription.UseVisualStyleBackColor = true;
			this.cb_ShowPrescription.CheckStateChanged += new System.EventHandler(this.cb_ShowPrescription_CheckStateChanged);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(247, 83);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(74, 13);
			this.label18.TabIndex = 26;
			this.label18.Text = "Mã đơn thuốc";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(1, 64);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(111, 13);
			this.label19.TabIndex = 29;
			this.label19.Text = "Danh sách đơn thuốc";
			// 
			// txt_PrescriptionDesInfo
			// 
			this.txt_PrescriptionDesInfo.Location = new System.Drawing.Point(256, 436);
			this.txt_PrescriptionDesInfo.MaxLength = 100;
			this.txt_PrescriptionDesInfo.Multiline = true;
			this.txt_PrescriptionDesInfo.Name = "txt_PrescriptionDesInfo";
			this.txt_PrescriptionDesInfo.Size = new System.Drawing.Size(427, 71);
			this.txt_PrescriptionDesInfo.TabIndex = 33;
			// 
			// bt_Cancel
			// 
			this.bt_Cancel.Image = global::ParamManager.Properties.Resources.Cancel_16x16;
			this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_Cancel.Location = new System.Drawing.Point(461, 517);
			this.bt_Cancel.Name = "bt_Cancel";
			this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
			this.bt_Cancel.TabIndex = 35;
			this.bt_Cancel.Text = "Hủy";
			this.bt_Cancel.UseVisualStyleBackColor = true;
			this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
			// 
			// bt_Save
			// 
			this.bt_Save.Image = global::ParamManager.Properties.Resources._3floppy_unmount_16x16;
			this.bt_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_Save.Location = new System.Drawing.Point(380, 517);
			this.bt_Save.Name = "bt_Save";
			this.bt_Save.Size = new System.Drawing.Size(75, 23);
			this.bt_Save.TabIndex = 34;
			this.bt_Save.Text = "Lưu";
			this.bt_Save.UseVisualStyleBackColor = true;
			this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
			// 
			// bt_Delete
			// 
			this.bt_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bt_Delete.Image = global::ParamManager.Properties.Resources.delete1;
			this.bt_Delete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_Delete.Location = new System.Drawing.Point(164, 548);
			this.bt_Delete.Name = "bt_Delete";
			this.bt_Delete.Size = new System.Drawing.Size(75, 23);
			this.bt_Delete.TabIndex = 27;
			this.bt_Delete.Text = "Xóa";
			this.bt_Delete.UseVisualStyleBackColor = true;
			this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
			// 
			// bt_Modify
			// 
			this.bt_Modify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bt_Modify.Image = global::ParamManager.Properties.Resources.Pen_16x16;
			this.bt_Modify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_Modify.Location = new System.Drawing.Point(83, 548);
			this.bt_Modify.Name = "bt_Modify";
			this.bt_Modify.Size = new System.Drawing.Size(75, 23);
			this.bt_Modify.TabIndex = 25;
			this.bt_Modify.Text = "Sửa";
			this.bt_Modify.UseVisualStyleBackColor = true;
			this.bt_Modify.Click += new System.EventHandler(this.bt_Modify_Click);
			// 
			// bt_Add
			// 
			this.bt_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bt_Add.Image = global::ParamManager.Properties.Resources.Add_16x16;
			this.bt_Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_Add.Location = new System.Drawing.Point(2, 548);
			this.bt_Add.Name = "bt_Add";
			this.bt_Add.Size = new System.Drawing.Size(75, 23);
			this.bt_Add.TabIndex = 24;
			this.bt_Add.Text = "Thêm ";
			this.bt_Add.UseVisualStyleBackColor = true;
			this.bt_Add.Click += new System.EventHandler(this.bt_Add_Click);
			// 
			// lv_PrescriptionModel
			// 
			this.lv_PrescriptionModel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader21,
            this.columnHeader22});
			this.lv_PrescriptionModel.FullRowSelect = true;
			this.lv_PrescriptionModel.GridLines = true;
			this.lv_PrescriptionModel.HideSelection = false;
			this.lv_PrescriptionModel.Location = new System.Drawing.Point(4, 80);
			this.lv_PrescriptionModel.MultiSelect = false;
			this.lv_PrescriptionModel.Name = "lv_PrescriptionModel";
			this.lv_PrescriptionModel.Size = new System.Drawing.Size(237, 460);
			this.lv_PrescriptionModel.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lv_PrescriptionModel.TabIndex = 23;
			this.lv_PrescriptionModel.UseCompatibleStateImageBehavior = false;
			this.lv_PrescriptionModel.View = System.Windows.Forms.View.Details;
			this.lv_PrescriptionModel.SelectedIndexChanged += new System.EventHandler(this.lv_PrescriptionModel_SelectedIndexChanged);
			// 
			// columnHeader21
			// 
			this.columnHeader21.Text = "Mã";
			this.columnHeader21.Width = 57;
			// 
			// columnHeader22
			// 
			this.columnHeader22.Text = "Tên đơn thuốc";
			this.columnHeader22.Width = 176;
			// 
			// txt_PrescriptionCodeInfo
			// 
			this.txt_PrescriptionCodeInfo.Location = new System.Drawing.Point(327, 80);
			this.txt_PrescriptionCodeInfo.MaxLength = 4;
			this.txt_PrescriptionCodeInfo.Name = "txt_PrescriptionCodeInfo";
			this.txt_PrescriptionCodeInfo.Size = new System.Drawing.Size(88, 20);
			this.txt_PrescriptionCodeInfo.TabIndex = 28;
			// 
			// txt_PrescriptionNameInfo
			// 
			this.txt_PrescriptionNameInfo.Location = new System.Drawing.Point(505, 80);
			this.txt_PrescriptionNameInfo.MaxLength = 75;
			this.txt_PrescriptionNameInfo.Name = "txt_PrescriptionNameInfo";
			this.txt_PrescriptionNameInfo.Size = new System.Drawing.Size(169, 20);
			this.txt_PrescriptionNameInfo.TabIndex = 30;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(253, 420);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(107, 13);
			this.label20.TabIndex = 21;
			this.label20.Text = "Mô tả cho đơn thuốc";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(421, 83);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(78, 13);
			this.label21.TabIndex = 22;
			this.label21.Text = "Tên đơn thuốc";
			// 
			// tabThuoc_MauDonThuoc
			// 
			this.tabThuoc_MauDonThuoc.Controls.Add(this.tabThuoc);
			this.tabThuoc_MauDonThuoc.Controls.Add(this.tabMauDonThuoc);
			this.tabThuoc_MauDonThuoc.Location = new System.Drawing.Point(2, 5);
			this.tabThuoc_MauDonThuoc.Name = "tabThuoc_MauDonThuoc";
			this.tabThuoc_MauDonThuoc.SelectedIndex = 0;
			this.tabThuoc_MauDonThuoc.Size = new System.Drawing.Size(708, 601);
			this.tabThuoc_MauDonThuoc.TabIndex = 0;
			this.tabThuoc_MauDonThuoc.Click += new System.EventHandler(this.tabControl1_Click);
			// 
			// tabThuoc
			// 
			this.tabThuoc.Controls.Add(this.groupBox1);
			this.tabThuoc.Controls.Add(this.btDelete);
			this.tabThuoc.Controls.Add(this.bntClose1);
			this.tabThuoc.Controls.Add(this.btEdit);
			this.tabThuoc.Controls.Add(this.btAdd);
			this.tabThuoc.Controls.Add(this.btCancel);
			this.tabThuoc.Controls.Add(this.btSave);
			this.tabThuoc.Controls.Add(this.groupBox3);
			this.tabThuoc.Controls.Add(this.label27);
			this.tabThuoc.Controls.Add(this.lvMedicine);
			this.tabThuoc.Location = new System.Drawing.Point(4, 22);
			this.tabThuoc.Name = "tabThuoc";
			this.tabThuoc.Padding = new System.Windows.Forms.Padding(3);
			this.tabThuoc.Size = new System.Drawing.Size(700, 575);
			this.tabThuoc.TabIndex = 0;
			this.tabThuoc.Text = "Thuốc";
			this.tabThuoc.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtNameSearchMedicine);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.bntSearchMedicine);
			this.groupBox1.Location = new System.Drawing.Point(8, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(686, 52);
			this.groupBox1.TabIndex = 37;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Tìm kiếm";
			// 
			// txtNameSearchMedicine
			// 
			this.txtNameSearchMedicine.Location = new System.Drawing.Point(75, 21);
			this.txtNameSearchMedicine.Name = "txtNameSearchMedicine";
			this.txtNameSearchMedicine.Size = new System.Drawing.Size(165, 20);
			this.txtNameSearchMedicine.TabIndex = 1;
			this.txtNameSearchMedicine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNameSearchMedicine_KeyDown);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Tên thuốc";
			// 
			// bntSearchMedicine
			// 
			this.bntSearchMedicine.Image = global::ParamManager.Properties.Resources.Zoom_16x16;
			this.bntSearchMedicine.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bntSearchMedicine.Location = new System.Drawing.Point(243, 18);
			this.bntSearchMedicine.Name = "bntSearchMedicine";
			this.bntSearchMedicine.Size = new System.Drawing.Size(73, 23);
			this.bntSearchMedicine.TabIndex = 2;
			this.bntSearchMedicine.Text = "&Tìm kiếm";
			this.bntSearchMedicine.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bntSearchMedicine.UseVisualStyleBackColor = true;
			this.bntSearchMedicine.Click += new System.EventHandler(this.bntSearchMedicine_Click);
			// 
			// btDelete
			// 
			this.btDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btDelete.Image = global::ParamManager.Properties.Resources.delete1;
			this.btDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btDelete.Location = new System.Drawing.Point(170, 542);
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(75, 23);
			this.btDelete.TabIndex = 12;
			this.btDelete.Text = "Xóa";
			this.btDelete.UseVisualStyleBackColor = true;
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// bntClose1
			// 
			this.bntClose1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bntClose1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bntClose1.Image = global::ParamManager.Properties.Resources.Close_16x16;
			this.bntClose1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bntClose1.Location = new System.Drawing.Point(619, 541);
			this.bntClose1.Name = "bntClose1";
			this.bntClose1.Size = new System.Drawing.Size(75, 23);
			this.bntClose1.TabIndex = 36;
			this.bntClose1.Text = "Đóng";
			this.bntClose1.UseVisualStyleBackColor = true;
			this.bntClose1.Click += new System.EventHandler(this.bntClose1_Click);
			// 
			// btEdit
			// 
			this.btEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btEdit.Image = global::ParamManager.Properties.Resources.Pen_16x16;
			this.btEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btEdit.Location = new System.Drawing.Point(89, 542);
			this.btEdit.Name = "btEdit";
			this.btEdit.Size = new System.Drawing.Size(75, 23);
			this.btEdit.TabIndex = 11;
			this.btEdit.Text = "Sửa";
			this.btEdit.UseVisualStyleBackColor = true;
			this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
			// 
			// btAdd
			// 
			this.btAdd.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btAdd.Image = global::ParamManager.Properties.Resources.Add_16x16;
			this.btAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btAdd.Location = new System.Drawing.Point(8, 544);
			this.btAdd.Name = "btAdd";
			this.btAdd.Size = new System.Drawing.Size(75, 23);
			this.btAdd.TabIndex = 9;
			this.btAdd.Text = "Thêm";
			this.btAdd.UseVisualStyleBackColor = true;
			this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
			// 
			// btCancel
			// 
			this.btCancel.Image = global::ParamManager.Properties.Resources.cancel1;
			this.btCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btCancel.Location = new System.Drawing.Point(500, 515);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(75, 23);
			this.btCancel.TabIndex = 15;
			this.btCancel.Text = "Hủy";
			this.btCancel.UseVisualStyleBackColor = true;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// btSave
			// 
			this.btSave.Image = global::ParamManager.Properties.Resources._3floppy_unmount_16x16;
			this.btSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btSave.Location = new System.Drawing.Point(419, 515);
			this.btSave.Name = "btSave";
			this.btSave.Size = new System.Drawing.Size(75, 23);
			this.btSave.TabIndex = 14;
			this.btSave.Text = "Lưu";
			this.btSave.UseVisualStyleBackColor = true;
			this.btSave.Click += new System.EventHandler(this.btSave_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.txtServiceLife);
            this.groupBox3.Controls.Add(this.txtSellPrice);
            this.groupBox3.Controls.Add(this.txtStore);
			this.groupBox3.Controls.Add(this.txtNote);
			this.groupBox3.Controls.Add(this.label12);
			this.groupBox3.Controls.Add(this.cbbUnitMedicine);
			this.groupBox3.Controls.Add(this.label13);
			this.groupBox3.Controls.Add(this.txtProducer);
			this.groupBox3.Controls.Add(this.label14);
			this.groupBox3.Controls.Add(this.label15);
			this.groupBox3.Controls.Add(this.label16);
			this.groupBox3.Controls.Add(this.label24);
			this.groupBox3.Controls.Add(this.txt_UnitType);
			this.groupBox3.Controls.Add(this.txtMedicineName);
			this.groupBox3.Controls.Add(this.label25);
			this.groupBox3.Controls.Add(this.txtMedicineID);
			this.groupBox3.Controls.Add(this.label26);
			this.groupBox3.Location = new System.Drawing.Point(254, 71);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(440, 438);
			this.groupBox3.TabIndex = 13;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Thông tin thuốc";
			// 
			// txtServiceLife
			// 
			this.txtServiceLife.AutoSize = true;
			this.txtServiceLife.Location = new System.Drawing.Point(112, 183);
			this.txtServiceLife.MaxLength = 15;
			this.txtServiceLife.Name = "txtServiceLife";
            this.txtServiceLife.ReadOnly = false;
			this.txtServiceLife.Size = new System.Drawing.Size(65, 21);
			this.txtServiceLife.TabIndex = 6;
			// 
			// txtSellPrice
			// 
			this.txtSellPrice.Location = new System.Drawing.Point(112, 131);
			this.txtSellPrice.Name = "txtSellPrice";
			this.txtSellPrice.ReadOnly = false;
			this.txtSellPrice.Size = new System.Drawing.Size(105, 20);
			this.txtSellPrice.TabIndex = 4;
			// 
			// txtStore
			// 
			this.txtStore.Location = new System.Drawing.Point(112, 105);
			this.txtStore.Name = "txtStore";
			this.txtStore.ReadOnly = false;
			this.txtStore.Size = new System.Drawing.Size(105, 20);
			this.txtStore.TabIndex = 3;
			// 
			// txtNote
			// 
			this.txtNote.Location = new System.Drawing.Point(112, 210);
			this.txtNote.MaxLength = 100;
			this.txtNote.Multiline = true;
			this.txtNote.Name = "txtNote";
			this.txtNote.Size = new System.Drawing.Size(209, 119);
			this.txtNote.TabIndex = 8;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 210);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(59, 13);
			this.label12.TabIndex = 3;
			this.label12.Text = "Công dụng";
			// 
			// cbbUnitMedicine
			// 
			this.cbbUnitMedicine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbUnitMedicine.FormattingEnabled = true;
			this.cbbUnitMedicine.ItemHeight = 13;
			this.cbbUnitMedicine.Location = new System.Drawing.Point(223, 183);
			this.cbbUnitMedicine.Name = "cbbUnitMedicine";
			this.cbbUnitMedicine.Size = new System.Drawing.Size(98, 21);
			this.cbbUnitMedicine.TabIndex = 7;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(6, 186);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(92, 13);
			this.label13.TabIndex = 0;
			this.label13.Text = "Thời gian sử dụng";
			// 
			// txtProducer
			// 
			this.txtProducer.Location = new System.Drawing.Point(112, 157);
			this.txtProducer.MaxLength = 50;
			this.txtProducer.Name = "txtProducer";
			this.txtProducer.Size = new System.Drawing.Size(209, 20);
			this.txtProducer.TabIndex = 5;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(6, 160);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(63, 13);
			this.label14.TabIndex = 0;
			this.label14.Text = "Sản xuất tại";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(6, 134);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(65, 13);
			this.label15.TabIndex = 0;
			this.label15.Text = "Đơn giá bán";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(6, 82);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(38, 13);
			this.label16.TabIndex = 0;
			this.label16.Text = "Đơn vị";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(6, 108);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(71, 13);
			this.label24.TabIndex = 0;
			this.label24.Text = "Đơn giá nhập";
			// 
			// txt_UnitType
			// 
			this.txt_UnitType.Location = new System.Drawing.Point(112, 79);
			this.txt_UnitType.MaxLength = 50;
			this.txt_UnitType.Name = "txt_UnitType";
			this.txt_UnitType.Size = new System.Drawing.Size(65, 20);
			this.txt_UnitType.TabIndex = 2;
			// 
			// txtMedicineName
			// 
			this.txtMedicineName.Location = new System.Drawing.Point(112, 53);
			this.txtMedicineName.MaxLength = 50;
			this.txtMedicineName.Name = "txtMedicineName";
			this.txtMedicineName.Size = new System.Drawing.Size(209, 20);
			this.txtMedicineName.TabIndex = 1;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(6, 56);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(56, 13);
			this.label25.TabIndex = 0;
			this.label25.Text = "Tên thuốc";
			// 
			// txtMedicineID
			// 
			this.txtMedicineID.Location = new System.Drawing.Point(112, 27);
			this.txtMedicineID.MaxLength = 4;
			this.txtMedicineID.Name = "txtMedicineID";
			this.txtMedicineID.Size = new System.Drawing.Size(83, 20);
			this.txtMedicineID.TabIndex = 0;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(6, 30);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(52, 13);
			this.label26.TabIndex = 0;
			this.label26.Text = "Mã thuốc";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(0, 59);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(89, 13);
			this.label27.TabIndex = 10;
			this.label27.Text = "Danh sách thuốc";
			// 
			// lvMedicine
			// 
			this.lvMedicine.AllowColumnReorder = true;
			this.lvMedicine.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lvMedicine.AutoArrange = false;
			this.lvMedicine.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
			this.lvMedicine.FullRowSelect = true;
			this.lvMedicine.GridLines = true;
			this.lvMedicine.HideSelection = false;
			this.lvMedicine.Location = new System.Drawing.Point(8, 78);
			this.lvMedicine.MultiSelect = false;
			this.lvMedicine.Name = "lvMedicine";
			this.lvMedicine.Size = new System.Drawing.Size(240, 460);
			this.lvMedicine.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvMedicine.TabIndex = 0;
			this.lvMedicine.UseCompatibleStateImageBehavior = false;
			this.lvMedicine.View = System.Windows.Forms.View.Details;
			this.lvMedicine.SelectedIndexChanged += new System.EventHandler(this.lvMedicine_SelectedIndexChanged);
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Mã";
			this.columnHeader5.Width = 71;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Tên thuốc";
			this.columnHeader6.Width = 145;
			// 
			// MedicinePrecsriptionModelForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(714, 607);
			this.Controls.Add(this.tabThuoc_MauDonThuoc);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MedicinePrecsriptionModelForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Thuốc, Mẫu đơn thuốc";
			this.tabMauDonThuoc.ResumeLayout(false);
			this.tabMauDonThuoc.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tabThuoc_MauDonThuoc.ResumeLayout(false);
			this.tabThuoc.ResumeLayout(false);
			this.tabThuoc.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region contructor
		public MedicinePrecsriptionModelForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Gives the dialog its function id from Constants after the controls are built.
			this.FunctionID = Constants.MEDICINE_PRESCRIPTION_MODEL_ID;	
		}
		#endregion

		#region handler; setting; update_changed_object

		private void bntClose2_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void bntClose1_Click(object sender, System.EventArgs e)
		{
            Close();
		}

		/// <summary>
		/// Assigns a header style to each column that is sorted by number or by text, then re-sorts
		/// the medicine list so that the current rows follow these styles.
		/// </summary>
		public void Setting()
		{
			lvMedicine.setColumnStyle(0, ListViewSorter.HeaderStyles.Number);
			lvMedicine.setColumnStyle(1, ListViewSorter.HeaderStyles.String);
            // Column 2 of the template rows holds the quantity as text, so it gets the Number
            // style rather than the String style.
            lv_PrescriptionMedicine.setColumnStyle(2, ListViewSorter.HeaderStyles.Number);
			lvMedicine.ReSort();
		}

		/// <summary>
		/// Applies the column styles, then subscribes to the three template change events before
		/// the base class connects its own handlers. Each handler reloads pp_list and m_list and
		/// reselects a row.
		/// </summary>
		public override void connectHandler()
		{
			Setting();
			Monitor.OnInsertParamPrescription += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnInsertParamPrescription);
			Monitor.OnUpdateParamPrescription += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnUpdateParamPrescription);
			Monitor.OnDeleteParamPrescription += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnDeleteParamPrescription);
            base.connectHandler();
		}
		
		/// <summary>
		/// Binds the service-life unit combo to three DateEntity items with values 1, 2 and 3.
		/// LoadMedicineEntity selects one of them through SelectedValue, and SetMedicineEntity
		/// reads it back as a short.
		/// </summary>
		private void LoadUnitLife()
		{
			DateEntity dayUnit = new DateEntity();
			DateEntity monthUnit = new DateEntity();
			DateEntity yearUnit = new DateEntity();
			dayUnit.Name = "Ngày";
			dayUnit.Value = 1;
			monthUnit.Name = "Tháng";
			monthUnit.Value = 2;
			yearUnit.Name = "Năm";
			yearUnit.Value = 3;
			IList<DateEntity> list = new List<DateEntity>();
			list.Add(dayUnit);
			list.Add(monthUnit);
			list.Add(yearUnit);
			cbbUnitMedicine.DisplayMember = "Name";
			cbbUnitMedicine.ValueMember = "Value";
			cbbUnitMedicine.DataSource = list;
		}

		/// <summary>
		/// A non-null entity fills every detail field, with the prices and service life turned into
		/// text. Null clears the text fields but leaves the unit combo selection as it is.
		/// </summary>
		private void LoadMedicineEntity(MedicineEntity entity)
		{
			if(entity != null)
			{
				txtMedicineID.Text = entity.MedicineCode;
				txtMedicineName.Text = entity.MedicineName;
				txt_UnitType.Text = entity.UnitType;
				txtStore.Text = entity.StorePrice.ToString();
				txtSellPrice.Text = entity.SellPrice.ToString();
				txtProducer.Text = entity.Country;
				txtServiceLife.Text = entity.ServiceLife.ToString();
				cbbUnitMedicine.SelectedValue = entity.UnitLife;
				txtNote.Text = entity.UsesOfMedicine;
			}
			else
			{
				txtMedicineID.Text = "";
				txtMedicineName.Text = "";
				txt_UnitType.Text = "";
				txtStore.Text = "";
				txtSellPrice.Text = "";
				txtProducer.Text = "";
				txtServiceLife.Text = "";
				txtNote.Text = "";
			}
		}

		/// <summary>
		/// true puts the tab into edit mode: the list and Add/Edit/Delete are locked, and the
		/// fields and Save/Cancel are enabled and shown. false reverses this and hides Save/Cancel.
		/// </summary>
		private void StateForm(bool state)
		{
			lvMedicine.Enabled = !state;
			btAdd.Enabled = !state;
			btEdit.Enabled = !state;
			btDelete.Enabled = !state;
			txtMedicineID.Enabled = state;
			txtMedicineName.Enabled = state;
			txt_UnitType.Enabled = state;
			txtStore.Enabled = state;
			txtSellPrice.Enabled = state;
			txtProducer.Enabled = state;
			txtServiceLife.Enabled = state;
			cbbUnitMedicine.Enabled = state;
			txtNote.Enabled = state;
			btSave.Enabled = state;
			btCancel.Enabled = state;
			btSave.Visible = state;
			btCancel.Visible = state;
		}

		/// <summary>
		/// Reads every medicine from the param services and builds one row per medicine, keeping
		/// the entity in Tag and marking the first row selected. No exception handling here, so a
		/// failed read reaches the caller.
		/// </summary>
		private void ViewListMedicine()
		{
			lvMedicine.Items.Clear();
			ListViewItem item = null;
			AbstractServiceFactory serviceFactory = ISevicesLib.Factories.AbstractServiceFactory.getServiceFactory();
			IParamServices paramServices = serviceFactory.CreateParamServices();
			IList<MedicineEntity> medicines = paramServices.SelectAllMedicine();
			
			for(int i = 0; i < medicines.Count; i++)
			{
				item = new ListViewItem(medicines[i].MedicineCode);
				item.SubItems.Add(medicines[i].MedicineName);
				item.SubItems.Add(medicines[i].Country);
				item.Tag = medicines[i];
				if(i == 0)
					item.Selected = true;
				lvMedicine.Items.Add(item);
			}
			lvMedicine.ReSort();
		}

		/// <summary>
		/// Loads the medicine tab first, then the template tab.
		/// </summary>
		public override void LoadData()
		{
			LoadDataMedicine();
			LoadDataPrescription();
		}

		/// <summary>
		/// The unit combo is bound before the list is filled, so that a medicine shown in the
		/// fields can find its UnitLife among the combo values.
		/// </summary>
		private void LoadDataMedicine()
		{
			LoadUnitLife();
			ViewListMedicine();
			lvMedicine.ReSort();
			StateForm(false);
			// StateForm(false) has just enabled Add/Edit/Delete, so read-only mode has to turn
			// them off again afterwards.
			if(IsReadOnly)
			{
				btAdd.Enabled = false;
				btEdit.Enabled = false;
				btDelete.Enabled = false;
				btCancel.Enabled = false;
				btSave.Enabled = false;
			}

		}

		/// <summary>
		/// LoadListData must run first, because the list is built from the pp_list it fills. The
		/// read-only check comes after EnableControls(false), which would otherwise enable
		/// Add/Modify/Delete again.
		/// </summary>
		private void LoadDataPrescription()
		{
			LoadListData();
			EnableControls(false);
			if(IsReadOnly)
			{
				bt_Add.Enabled = false;
				bt_Cancel.Enabled = false;
				bt_Delete.Enabled = false;
				bt_DeleteMedicine.Enabled = false;
				bt_Select.Enabled = false;
				bt_MedicineSearch.Enabled = false;
				bt_Modify.Enabled = false;
				bt_Save.Enabled = false;
			}
			// Id 0 selects the first row; LoadPrescriptionInfor then shows that row's fields and
			// medicines.
			LoadPrescriptionModel(pp_list, 0);
			LoadPrescriptionInfor();
			lv_PrescriptionModel.ReSort();
			lv_PrescriptionMedicine.ReSort();
		}

		/// <summary>
		/// Reloads the snapshots and reselects the inserted template by its id. If it is not in the
		/// list, LoadPrescriptionModel falls back to the first row.
		/// </summary>
		private void Monitor_OnInsertParamPrescription(DataChangedEvent e)
		{
			LoadListData();
			ParamPrescriptionEntity entity = e.Entity as ParamPrescriptionEntity;
			LoadPrescriptionModel(pp_list, entity.Id);
		}

		/// <summary>
		/// Same path as insert: reload, then keep the updated template selected by its id.
		/// </summary>
		private void Monitor_OnUpdateParamPrescription(DataChangedEvent e)
		{
			LoadListData();
			ParamPrescriptionEntity entity = e.Entity as ParamPrescriptionEntity;
			LoadPrescriptionModel(pp_list, entity.Id);
		}

		/// <summary>
		/// Reloads, then picks the template to select. The loop walks pp_list until it reaches an
		/// id at or above the deleted one, keeping the smallest gap below it. Example: ids 3, 5, 9
		/// with 7 deleted gives a starting gap of 4 (nearest 3); id 5 has gap 2 and becomes
		/// nearest; id 9 stops the loop, so 5 is selected. If the first id is already at or above
		/// the deleted id, the first template is kept.
		/// </summary>
		private void Monitor_OnDeleteParamPrescription(DataChangedEvent e)
		{
			LoadListData();
			ParamPrescriptionEntity entity = e.Entity as ParamPrescriptionEntity;
			if(pp_list.Count > 0)
			{
				int distance = entity.Id - pp_list[0].Id;
				int nearestId = pp_list[0].Id;
				for(int i = 0; i < pp_list.Count; i++)
				{
					if(pp_list[i].Id >= entity.Id)
						break;
					if(entity.Id - pp_list[i].Id < distance)
					{
						distance = entity.Id - pp_list[i].Id;
						nearestId = pp_list[i].Id;
					}
				}
				LoadPrescriptionModel(pp_list, nearestId);
			}
			else
			{
				// With no templates left, the list is cleared and so are the detail fields and
				// medicine rows, because no selection event will clear them.
				LoadPrescriptionModel(pp_list, 0);
				txt_PrescriptionCodeInfo.Text = "";
				txt_PrescriptionNameInfo.Text = "";
				txt_PrescriptionDesInfo.Text = "";
				lv_PrescriptionMedicine.Items.Clear();
			}
		}

		/// <summary>
		/// Each call gets a fresh service from the factory. Both snapshots are replaced only when
		/// both reads succeed.
		/// </summary>
		private void LoadListData()
		{
			AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
			IParamServices medicineForPrescriptionServices = serviceFactory.CreateParamServices();
			try
			{
				// If loading fails, an error is shown and m_list keeps its previous contents.
				// pp_list does too, unless only the medicine load failed: it is already replaced.
				pp_list = medicineForPrescriptionServices.SelectAllParamPrescription(true);
				m_list = medicineForPrescriptionServices.SelectAllMedicine();
			}
			catch (CommonException ce)
			{
				ExMessageBox.Show((ExceptionTranslator.Translate(ce)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch (Exception ee)
			{
				ExMessageBox.Show((ExceptionTranslator.UnknowException(ee)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		#region Methods

		/// <summary>
		/// Fills the prescription model list.
		/// </summary>
		/// <param name="list"> New list</param>
		/// <param name="id"> 0: select the first item
		///					- != 0: select the item with this id </param>
		public void LoadPrescriptionModel(IList<ParamPrescriptionEntity> list, int id)
		{
			lv_PrescriptionModel.Items.Clear();
			ParamPrescriptionEntity prescriptionModel = null;
			if(list.Count <= 0)
				return;
			// Each row shows code and name, and keeps the entity in Tag for LoadPrescriptionInfor,
			// CheckPrescriptionCode and the Modify/Delete handlers.
			for(int i = 0; i < list.Count; i++)
			{
				ListViewItem item;
				prescriptionModel = list[i];
				item = new ListViewItem(prescriptionModel.ParamPrescriptionCode);
				item.Tag = list[i];
				item.SubItems.Add(prescriptionModel.ParamPrescriptionName);
				lv_PrescriptionModel.Items.Add(item);
				if(id != 0)
					if(id == prescriptionModel.Id)
						item.Selected = true;
			}
            // The list sorts itself as rows are added, so the matching row is selected through its
            // item, not through index i. If no row matched the requested id (or id was 0), the
            // first row gets selected. The early return above keeps Items[0] from being read on an
            // empty list.
            if (lv_PrescriptionModel.SelectedItems.Count == 0)
            {
                lv_PrescriptionModel.Items[0].Selected = true;
            }

		}

		/// <summary>
		/// Shows the template's code, name and description, then reads its medicine rows from the
		/// store. Each row holds code, name, quantity as text, directions and an empty fifth cell.
		/// The row entity goes into Tag so that delete and save can reuse it.
		/// </summary>
		public void LoadMedicineForPrescription(ParamPrescriptionEntity entity)
		{
			AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
			IParamServices medicineForPrescriptionServices = serviceFactory.CreateParamServices();
            
			txt_PrescriptionCodeInfo.Text = entity.ParamPrescriptionCode;
			txt_PrescriptionNameInfo.Text = entity.ParamPrescriptionName;
			txt_PrescriptionDesInfo.Text = entity.Description;
			try
			{
				IList<ParamPrescription_MedicineEntity>  list = medicineForPrescriptionServices.SelectParamPrescription_MedicineByParamPrescriptionID(entity.Id);
				ParamPrescription_MedicineEntity p_Entity = null;
				ListViewItem item = null;
				// The rows are cleared only after the read succeeds. If the read fails, the
				// previous rows stay while the header fields already show the new template.
				lv_PrescriptionMedicine.Items.Clear();
				
				for(int i = 0; i < list.Count; i++)
				{
					p_Entity = list[i];
					item = new ListViewItem(p_Entity.Medicine.MedicineCode);
					item.Tag = p_Entity;
					item.SubItems.Add(p_Entity.Medicine.MedicineName);
					item.SubItems.Add(Convert.ToString(p_Entity.Quantity));
					item.SubItems.Add(p_Entity.DirectionsForUse);
					item.SubItems.Add("");
					lv_PrescriptionMedicine.Items.Add(item);
				}
			}
			catch(CommonException ce)
			{
				ExMessageBox.Show((ExceptionTranslator.Translate(ce)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch (Exception ee)
			{
				ExMessageBox.Show((ExceptionTranslator.UnknowException(ee)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Returns without changes when the list is empty or has no selection. Otherwise it loads
		/// the first selected template; it also runs on every selection change.
		/// </summary>
		public void LoadPrescriptionInfor()
		{
			ParamPrescriptionEntity entity = null;
			if(lv_PrescriptionModel.Items.Count == 0)
				return;
			if(lv_PrescriptionModel.SelectedItems.Count == 0)
				return;
			if(lv_PrescriptionModel.SelectedItems.Count > 0)
			{
				entity = lv_PrescriptionModel.SelectedItems[0].Tag as ParamPrescriptionEntity;
			}
			else
			{
				entity = lv_PrescriptionModel.Items[0].Tag as ParamPrescriptionEntity;
			}
			LoadMedicineForPrescription(entity);
		}

		/// <summary>
		/// Fills the pick list with four cells per medicine: code, name, uses and country. The
		/// entity is kept in Tag, which SelectMedicine reads.
		/// </summary>
		public void LoadAllMedicine(IList<MedicineEntity> list)
		{
            MedicineEntity medicineEntity = null;
			lv_Medicine.Items.Clear();
			ListViewItem item = null;
			for(int i = 0; i < list.Count; i++)
			{
                medicineEntity = list[i];
                string[] medicine = new string[4] {medicineEntity.MedicineCode, 
                                                   medicineEntity.MedicineName,
                                                   medicineEntity.UsesOfMedicine,
                                                   medicineEntity.Country};
				item = new ListViewItem(medicine);
				item.Tag = list[i];
				lv_Medicine.Items.Add(item);
			}
		}

		/// <summary>
		/// The template tab counterpart of StateForm: true enables the fields, the medicine rows,
		/// the medicine pick list and Save/Cancel, and locks the template list.
		/// </summary>
		public void EnableControls(bool enable)
		{
			bt_Add.Enabled = !enable;
			bt_Modify.Enabled = !enable;
			bt_Delete.Enabled = !enable;
			bt_Cancel.Enabled = enable;
			bt_Cancel.Visible = enable;
			bt_Save.Enabled = enable;
			bt_Save.Visible = enable;
			bt_DeleteMedicine.Enabled = enable;
			bt_Select.Enabled = enable;
			lv_Medicine.Enabled = enable;
            
			txt_PrescriptionCodeInfo.ReadOnly = !enable;
			txt_PrescriptionNameInfo.ReadOnly = !enable;
			txt_PrescriptionDesInfo.ReadOnly = !enable;
			lv_PrescriptionModel.Enabled = !enable;
			lv_PrescriptionMedicine.Enabled = enable;
		}

		/// <summary>
		/// Searches by name only, since the code argument is always passed empty.
		/// </summary>
		private void SearchMedicine()
		{
			AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
			IParamServices medicineForPrescriptionServices = serviceFactory.CreateParamServices();

			// If the "show all" box was checked, unchecking it raises its change handler, which
			// first reloads the full m_list. The search result then replaces that list.
			cb_ShowMedicine.Checked = false;
			string medicineCode = "";
			string medicineName = txt_MedicineName.Text;

			try
			{
				IList<MedicineEntity> list = medicineForPrescriptionServices.SearchMedicine(medicineCode, medicineName);
				LoadAllMedicine(list);
			}
			catch (CommonException ce)
			{
				ExMessageBox.Show((ExceptionTranslator.Translate(ce)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception ee)
			{
				ExMessageBox.Show((ExceptionTranslator.UnknowException(ee)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			lv_Medicine.ReSort();
		}

		/// <summary>
		/// Linear scan of column 0 in the template rows; true means the medicine is already in the
		/// template, so SelectMedicine adds no second row.
		/// </summary>
		public bool CheckMedicineCode(string medicineCode)
		{
			bool exists = false;
			if(lv_PrescriptionMedicine.Items.Count > 0)
				for(int i = 0; i < lv_PrescriptionMedicine.Items.Count; i++)
					if(lv_PrescriptionMedicine.Items[i].SubItems[0].Text == medicineCode)
					{
						exists = true;
						break;
					}
			return exists;
		}

		/// <summary>
		/// Compares against the rows currently in the template list, column 0. In edit mode, a
		/// match on the template being edited (same Id) is not counted, so saving with an unchanged
		/// code passes.
		/// </summary>
		public bool CheckPrescriptionCode(string prescriptionCode)
		{
			bool exists = false;
			ParamPrescriptionEntity entity = null;
			// isEditingPrescription is true while editing an existing template and false while
			// creating one. It also decides whether medicine rows are written straight to the
			// store.
			if(isEditingPrescription)
			{
				if(lv_PrescriptionModel.Items.Count > 0)
					for(int i = 0; i < lv_PrescriptionModel.Items.Count; i++)
						if(lv_PrescriptionModel.Items[i].SubItems[0].Text == prescriptionCode)
						{
							entity = lv_PrescriptionModel.Items[i].Tag as ParamPrescriptionEntity;
							if(entity.Id != paramPrescription_entity.Id)
							{
								exists = true;
								break;
							}
						}
			}
			else
			{
				if(lv_PrescriptionModel.Items.Count > 0)
					for(int i = 0; i < lv_PrescriptionModel.Items.Count; i++)
						if(lv_PrescriptionModel.Items[i].SubItems[0].Text == prescriptionCode)
						{
							exists = true;
							break;
						}
			}
			return exists;
		}

		/// <summary>
		/// Checks in order: empty code, empty name, duplicate code. The first failure shows a
		/// message, focuses the field and returns false. Only when all three pass does it return
		/// true.
		/// </summary>
		public bool MessForCheckPrescription()
		{
			bool success = false;
			if(txt_PrescriptionCodeInfo.Text == "")
			{
				ExMessageBox.Show("Bạn hãy nhập mã cho đơn thuốc!","Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Information);
				txt_PrescriptionCodeInfo.Focus();
			}
			else 
				if(txt_PrescriptionNameInfo.Text == "")
				{
					ExMessageBox.Show("Bạn hãy nhập tên cho đơn thuốc!","Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Information);
					txt_PrescriptionNameInfo.Focus();
				}
				else if(CheckPrescriptionCode(txt_PrescriptionCodeInfo.Text))
                {
                    ExMessageBox.Show("Mã này đã tồn tại, bạn phải nhập mã khác!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txt_PrescriptionCodeInfo.Focus();
                }
					else success = true;

			return success;
		}

		/// <summary>
		/// Moves the selected pick-list medicine into the template rows with quantity "0" and empty
		/// directions. The row's Tag is a new link entity: in edit mode it is filled and inserted
		/// at once; otherwise InsertParamPrescription fills it at save.
		/// </summary>
		public void SelectMedicine()
		{
			AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
			IParamServices medicineForPrescriptionServices = serviceFactory.CreateParamServices();
            MedicineEntity medicine_entity = null;
            ParamPrescription_MedicineEntity p_M_entity = null;
            try
			{
				ListViewItem medicineItem = null;
				
				if(lv_Medicine.SelectedItems.Count <= 0)
				{
                    return;
				}

                p_M_entity = new ParamPrescription_MedicineEntity();
                medicine_entity = lv_Medicine.SelectedItems[0].Tag as MedicineEntity;

				// A medicine already in the template is not added again, but it is still removed
				// from the pick list below.
				if(!CheckMedicineCode(medicine_entity.MedicineCode))
				{
					string[] prescriptionmedicine = new string[5]
                            {medicine_entity.MedicineCode,
                            medicine_entity.MedicineName,"0","","" };
					medicineItem = new ListViewItem(prescriptionmedicine);
                    medicineItem.Tag = p_M_entity;
					lv_PrescriptionMedicine.Items.Add(medicineItem);

					if(isEditingPrescription)
					{
						ParamPrescription_MedicinePK p_m_PK = new ParamPrescription_MedicinePK();
						p_m_PK.MedicineID = medicine_entity.Id;
						p_m_PK.ParamPrescriptionID = paramPrescription_entity.Id;

						p_M_entity.Id = p_m_PK;
						p_M_entity.Medicine = medicine_entity;
						p_M_entity.ParamPrescriptionID = paramPrescription_entity.Id;
						p_M_entity.Quantity = 0;
						p_M_entity.DirectionsForUse = "";
						
						// Edit mode writes the row now, so later quantity and direction edits
						// reach the store only through UpdateParamPrescription.
						medicineForPrescriptionServices.InsertParamPrescription_Medicine(p_M_entity);
					}

				}
                lv_Medicine.SelectedItems[0].Remove();
				
				// Unchecking the box raises its change handler only when it was checked. In that
				// case the full m_list is reloaded into the pick list.
				cb_ShowMedicine.Checked = false;
			}
			catch (CommonException ce)
			{
				ExMessageBox.Show((ExceptionTranslator.Translate(ce)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception ee)
			{
				ExMessageBox.Show((ExceptionTranslator.UnknowException(ee)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Shows a prompt and focuses the pick list when nothing is selected; true means
		/// SelectMedicine has a row to use.
		/// </summary>
		public bool CheckSelectMedicine()
		{
			bool success = false;
			if(lv_Medicine.SelectedItems.Count <= 0)
			{
				ExMessageBox.Show("Bạn chọn thuốc cần dùng!","Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Information);
				lv_Medicine.Focus();
			}
			else success = true;

			return success;
		}

        /// <summary>
        /// Linear lookup in the m_list snapshot by code, first match wins; returns null when the
        /// code is not present.
        /// </summary>
        private MedicineEntity MedicineByCode(string medicineCode) {
            MedicineEntity entity = null;
            for (int i = 0; i < m_list.Count; i++) {
                if (m_list[i].MedicineCode == medicineCode) {
                    entity = m_list[i];
                    break;
                }
            }
            return entity;
        }

		/// <summary>
		/// Builds a new template from the fields and sets its DoctorID to the employee found by the
		/// logged-in user's Id. Each row's Tag entity gets its medicine from MedicineByCode, its
		/// quantity from column 2 and its directions from column 3. Template and rows go to the
		/// store in a single call.
		/// </summary>
		public bool InsertParamPrescription()
		{
			AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
			IParamServices medicineForPrescriptionServices = serviceFactory.CreateParamServices();
			IBusinessServices businessServices = serviceFactory.CreateBusinessServices();
            ParamPrescriptionEntity entity = new ParamPrescriptionEntity();
			entity.ParamPrescriptionCode = txt_PrescriptionCodeInfo.Text;
			entity.ParamPrescriptionName = txt_PrescriptionNameInfo.Text;
			entity.Description = txt_PrescriptionDesInfo.Text;

            UserEntity user = this.Module.Mainframe.getUser();
            try
            {
                EmployeeEntity employeeEntity = businessServices.SelectEmployeeById(user.Id);
                entity.DoctorID = employeeEntity.Id;
                entity.FKtbParamPrescription_Medicine = null;

                IList<ParamPrescription_MedicineEntity> list = new List<ParamPrescription_MedicineEntity>();
                ParamPrescription_MedicineEntity entityItem = null;
                MedicineEntity mEntity = null;
                for (int i = 0; i < lv_PrescriptionMedicine.Items.Count; i++)
                {
                    entityItem = lv_PrescriptionMedicine.Items[i].Tag as ParamPrescription_MedicineEntity;
                    mEntity = MedicineByCode(lv_PrescriptionMedicine.Items[i].SubItems[0].Text);
                    entityItem.Medicine = mEntity;
                    // Convert.ToInt32 reads the quantity cell as text. Example: "12" gives 12;
                    // "1.5" or "abc" throws, the generic handler shows the error, the method
                    // returns false and the form stays in edit mode.
                    entityItem.Quantity = Convert.ToInt32(lv_PrescriptionMedicine.Items[i].SubItems[2].Text);
                    entityItem.DirectionsForUse = lv_PrescriptionMedicine.Items[i].SubItems[3].Text;
                    list.Add(entityItem);
                }
                medicineForPrescriptionServices.InsertParamPrescriptionWithParamPrescription_MedicineList(entity, list);
                base.SetDirty(true);
                return true;
            }
			catch (CommonException ce)
			{
				ExMessageBox.Show((ExceptionTranslator.Translate(ce)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception ee)
			{
				ExMessageBox.Show((ExceptionTranslator.UnknowException(ee)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			return false;
		}

		/// <summary>
		/// Writes the field values into the selected template's entity, then rebuilds every row's
		/// Tag entity. Each row gets a key from the medicine id and the template id, plus the
		/// quantity and directions from its cells. The full row list is attached before the single
		/// update call.
		/// </summary>
		public bool UpdateParamPrescription()
		{
			AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
            IParamServices medicineForPrescriptionServices = serviceFactory.CreateParamServices();

            ParamPrescription_MedicineEntity p_M_entity = null;
            MedicineEntity medicine_entity = null;
            ParamPrescription_MedicinePK p_M_PK = null;
            IList<ParamPrescription_MedicineEntity> list = new List<ParamPrescription_MedicineEntity>();
			try
			{
				paramPrescription_entity.ParamPrescriptionCode = txt_PrescriptionCodeInfo.Text;
				paramPrescription_entity.ParamPrescriptionName = txt_PrescriptionNameInfo.Text;
				paramPrescription_entity.Description = txt_PrescriptionDesInfo.Text;
				for(int i = 0; i < lv_PrescriptionMedicine.Items.Count; i++)
				{
					p_M_entity = lv_PrescriptionMedicine.Items[i].Tag as ParamPrescription_MedicineEntity;
                    medicine_entity = MedicineByCode(lv_PrescriptionMedicine.Items[i].SubItems[0].Text);

					p_M_PK = new ParamPrescription_MedicinePK();
                    p_M_PK.MedicineID = medicine_entity.Id;
					p_M_PK.ParamPrescriptionID = paramPrescription_entity.Id;
					p_M_entity.Id = p_M_PK;

                    p_M_entity.Medicine = medicine_entity;
					p_M_entity.ParamPrescriptionID = paramPrescription_entity.Id;
					p_M_entity.Quantity = Convert.ToInt32(lv_PrescriptionMedicine.Items[i].SubItems[2].Text);
					p_M_entity.DirectionsForUse = lv_PrescriptionMedicine.Items[i].SubItems[3].Text;
					list.Add(p_M_entity);

				}
				paramPrescription_entity.FKtbParamPrescription_Medicine = list;
				medicineForPrescriptionServices.UpdateParamPrescription(paramPrescription_entity);
                base.SetDirty(true);
                return true;
            }
			catch (CommonException ce)
			{
				ExMessageBox.Show((ExceptionTranslator.Translate(ce)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception ee)
			{
				ExMessageBox.Show((ExceptionTranslator.UnknowException(ee)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			return false;
		}

		/// <summary>
		/// Searches by both code and name and shows the result with its first row selected. An
		/// empty result leaves the list cleared.
		/// </summary>
		private void SearchingPrescription()
		{
			AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
			IParamServices medicineForPrescriptionServices = serviceFactory.CreateParamServices();
			// Unchecking the box reloads the full pp_list first if it was checked; the search
			// result then replaces it.
			cb_ShowPrescription.Checked = false;
			string code = txt_PrescriptionModelCodeSearch.Text;
			string name = txt_PrescriptionModelNameSearch.Text;
			try
			{
				IList<ParamPrescriptionEntity> list = medicineForPrescriptionServices.SearchParamPrescription(code, name);
				LoadPrescriptionModel(list, 0);
			}
			catch (CommonException ce)
			{
				ExMessageBox.Show((ExceptionTranslator.Translate(ce)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception ee)
			{
				ExMessageBox.Show((ExceptionTranslator.UnknowException(ee)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Needs a selected row. It switches to edit mode and marks the save as an update of that
		/// row.
		/// </summary>
		private void ModifyMedicine()
		{
			if(lvMedicine.SelectedItems.Count > 0)
			{
				StateForm(true);
				isAddingMedicine = false;
				txtMedicineID.TabIndex = 0;
				txtMedicineID.Focus();
			}
			else
				ExMessageBox.Show("Bạn phải chọn thuốc cần sửa","Thông báo");
		}

		/// <summary>
		/// Returns true when the input must not be saved. A null entity means SetMedicineEntity has
		/// already reported a parse error. Checks run in order: code present, code not duplicated,
		/// name, purchase price, sell price, service life. The first failure shows its message and
		/// focuses its field.
		/// </summary>
		private bool HasInvalidMedicineInput(MedicineEntity entity)
		{

			if(entity == null)
				return true;
	
			if(entity.MedicineCode != "")
			{
				MedicineEntity listedMedicine = null;
				for(int i = 0; i < lvMedicine.Items.Count; i++)
				{
					listedMedicine = lvMedicine.Items[i].Tag as MedicineEntity;
					// In add mode any row with the same code is a duplicate. In edit mode the
					// selected row is skipped by index, so keeping the medicine's own code passes.
					if(isAddingMedicine)
					{
						if(entity.MedicineCode == listedMedicine.MedicineCode)
						{
							ExMessageBox.Show("Mã thuốc này đã có rồi!","Thông báo");
							txtMedicineID.Text = "";
							txtMedicineID.Focus();
							return true;
						}
					}
					else
						if(i != lvMedicine.Items.IndexOf(lvMedicine.SelectedItems[0]))
							if(entity.MedicineCode == listedMedicine.MedicineCode)
						{
							ExMessageBox.Show("Mã thuốc này đã có rồi!","Thông báo");
							txtMedicineID.Text = "";
							txtMedicineID.Focus();
							return true;
						}
				}
				if(entity.MedicineName != "")
				{
					// -1 is the value SetMedicineEntity stores for an empty field, so a typed -1
					// also counts as missing.
					if(entity.StorePrice != -1)
					{
						if(entity.SellPrice != -1)
						{
							if(entity.ServiceLife != -1)
							{
								return false;
							}
							else
							{
								ExMessageBox.Show("Thiếu thông tin thời gian sử dụng!","Thông báo");
								txtServiceLife.TabIndex = 0;
								txtServiceLife.Focus();
								return true;
							}
						}
						else
						{
							ExMessageBox.Show("Thiếu thông tin giá bán!","Thông báo");
							txtSellPrice.TabIndex = 0;
							txtSellPrice.Focus();
							return true;
						}
					}
					else
					{
						ExMessageBox.Show("Thiếu thông tin giá nhập!","Thông báo");
						txtStore.TabIndex = 0;
						txtStore.Focus();
						return true;
					}
				}
				else
				{
					ExMessageBox.Show("Thiếu thông tin tên thuốc!","Thông báo");
					txtMedicineName.TabIndex = 0;
					txtMedicineName.Focus();
					return true;
				}
			}
			else
			{
				ExMessageBox.Show("Thiếu thông tin mã thuốc!","Thông báo");
				txtMedicineID.TabIndex = 0;
				txtMedicineID.Focus();
				return true;			
			}
		}

		/// <summary>
		/// Builds the entity from the fields. Each empty numeric field becomes -1, which
		/// HasInvalidMedicineInput treats as missing. A parse failure shows a message, clears and
		/// focuses the field, and returns null. Example: purchase price "12.5" gives 12.5, "" gives
		/// -1, "abc" gives null.
		/// </summary>
		private MedicineEntity SetMedicineEntity()
		{
			MedicineEntity medicine = null;
			// These prefix strips must run before the numeric fields are parsed below.
			TexttxtStore();
			TexttxtSell();
			TexttxtLife();
			if(isAddingMedicine)
			{
				medicine = new MedicineEntity();
			}
			else
			{
				// In edit mode a new entity carries the selected row's Id, so the row keeps the
				// stored values until the update succeeds (or the edit is cancelled).
				medicine = new MedicineEntity();
				medicine.Id = (lvMedicine.SelectedItems[0].Tag as MedicineEntity).Id;
			}
			medicine.MedicineCode = txtMedicineID.Text;
			medicine.MedicineName = txtMedicineName.Text;
			medicine.UnitType = txt_UnitType.Text;
			if(txtStore.Text == "")
				medicine.StorePrice = -1;
			else
				try
				{
					medicine.StorePrice = Convert.ToDecimal(txtStore.Text);
				}
				catch
				{
					ExMessageBox.Show("Giá nhập phải là số!","Thông báo");
					txtStore.Text = "";
					txtStore.Focus();
					return null;
				}
			if(txtSellPrice.Text == "")
				medicine.SellPrice = -1;
			else
				try
				{
					medicine.SellPrice = Convert.ToDecimal(txtSellPrice.Text);
				}
				catch
				{
					ExMessageBox.Show("Giá bán phải là số!","Thông báo");
					txtSellPrice.Text = "";
					txtSellPrice.Focus();
					return null;
				}
			medicine.Country = txtProducer.Text;
			if(txtServiceLife.Text == "")
				medicine.ServiceLife = -1;
			else
				try
				{
					medicine.ServiceLife = Convert.ToInt32(txtServiceLife.Text);
				}
				catch
				{
					ExMessageBox.Show("thời hạn sử dụng phải là số!","Thông báo");
					txtServiceLife.Text = "";
					txtServiceLife.Focus();
					return null;
				}
			// SelectedValue is the bound Value of the chosen unit (1, 2 or 3), converted to a
			// short.
			medicine.UnitLife = Convert.ToInt16(cbbUnitMedicine.SelectedValue);
			medicine.UsesOfMedicine = txtNote.Text;

			return medicine;
		}

		/// <summary>
		/// Appends a code/name row, keeping the entity in Tag. Null is ignored.
		/// </summary>
		private void AddItem(MedicineEntity entity)
		{
			if(entity == null)
				return;

			ListViewItem item = new ListViewItem(entity.MedicineCode);
			item.SubItems.Add(entity.MedicineName);
			item.Tag = entity;
			
			lvMedicine.Items.Add(item);
			lvMedicine.ReSort();
			// After the re-sort, row 0 is deselected and then the new item is selected, so the
			// new item stays selected when it sorts to the top.
			lvMedicine.Items[0].Selected = false;
			item.Selected = true;
		}

		/// <summary>
		/// Refreshes the selected row's code and name from its Tag, which btSave_Click has just
		/// replaced with the saved entity.
		/// </summary>
		private void UpdateSelectedItem()
		{
			ListViewItem item = lvMedicine.SelectedItems[0];
			if(item == null)
				return;
			MedicineEntity entity = item.Tag as MedicineEntity;
			if(entity == null)
				return;
			item.Text = entity.MedicineCode;
			item.SubItems[1].Text = entity.MedicineName;
		}

		/// <summary>
		/// Only when the flag is set, drops the first character before parsing: a text of length n
		/// becomes n-1.
		/// </summary>
		private void TexttxtStore()
		{
			if(store)
			{
				string s = txtStore.Text;
				s = s.Remove(0,1);
				txtStore.Text = s;
			}
		}

		/// <summary>
		/// Same first-character strip as TexttxtStore, applied to the service life field.
		/// </summary>
		private void TexttxtLife()
		{
			if(life)
			{			
				string s = txtServiceLife.Text;
				s = s.Remove(0,1);
				txtServiceLife.Text = s;
			}
		}

		/// <summary>
		/// Same first-character strip, applied to the sell price field.
		/// </summary>
		private void TexttxtSell()
		{
			if(sell)
			{
				string s = txtSellPrice.Text;
				s = s.Remove(0,1);
				txtSellPrice.Text = s;
			}
		}

		/// <summary>
		/// After removing the selected row, it selects the row just above it, or the new first row
		/// when the first row was removed. Example: rows 0 to 4, remove 3, then row 2 is selected;
		/// remove 0, then the former row 1 (now 0) is selected.
		/// </summary>
		private void DeleteItem()
		{
			ListViewItem item = lvMedicine.SelectedItems[0];
			int indexItem = lvMedicine.Items.IndexOf(item);
			if(indexItem != 0)
                indexItem--;
			lvMedicine.Items.Remove(item);
			if (lvMedicine.Items.Count > 0)
                lvMedicine.Items[indexItem].Selected = true;
		}

		/// <summary>
		/// A trimmed name that is not empty searches by name; a blank box reloads every medicine.
		/// Either way ViewAllMedicine rebuilds the list and selects the first row.
		/// </summary>
		private void SearchingMedicineManager()
		{
			AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
			IParamServices medicineForPrescriptionServices = serviceFactory.CreateParamServices();
			try
			{
				IList<MedicineEntity> list;
				if(txtNameSearchMedicine.Text.Trim() != "")
				{
					list = medicineForPrescriptionServices.SelectMedicineRecordByName(txtNameSearchMedicine.Text.Trim());
					ViewAllMedicine(list);
					lvMedicine.ReSort();
				}
				else
				{
					list = medicineForPrescriptionServices.SelectAllMedicine();
					ViewAllMedicine(list);
					lvMedicine.ReSort();
				}
			}
			catch (CommonException ce)
			{
				ExMessageBox.Show((ExceptionTranslator.Translate(ce)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception ee)
			{
				ExMessageBox.Show((ExceptionTranslator.UnknowException(ee)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// A null list leaves the medicine list empty. Otherwise each row holds code and name, with
		/// the entity in Tag.
		/// </summary>
		private void ViewAllMedicine(IList<MedicineEntity> listMedicine)
		{
			lvMedicine.Items.Clear();
			if(listMedicine != null)
			{
				ListViewItem item = null;
				for(int i=0; i< listMedicine.Count;++i)
				{
                    string[] itemRow = new string[2] {listMedicine[i].MedicineCode.ToString(),
                                                      listMedicine[i].MedicineName};
					item = new ListViewItem(itemRow);
					item.Tag = listMedicine[i];
					if(i == 0)
						item.Selected = true;
					lvMedicine.Items.Add(item);
				}
				lvMedicine.ReSort();
			}
		}

		#endregion

		#region Event Handle
		private void bntSearchMedicine_Click(object sender, System.EventArgs e)
		{
			SearchingMedicineManager();
		}

		/// <summary>
		/// Enter in the search box runs the same search as the button.
		/// </summary>
		private void txtNameSearchMedicine_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				SearchingMedicineManager();
			}

		}
		
		/// <summary>
		/// With no selection, which also happens while rows are being replaced, it falls back to
		/// the first row. On an empty list the empty catch leaves entity null, so the fields are
		/// cleared.
		/// </summary>
		private void lvMedicine_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			MedicineEntity entity = null;
			if(lvMedicine.SelectedItems.Count > 0)
			{
				try 
				{
					entity = lvMedicine.SelectedItems[0].Tag as MedicineEntity;
				}
				catch{}
			}
			else
			{
				try 
				{
					entity = lvMedicine.Items[0].Tag as MedicineEntity;
				}
				catch{}	
			}
			LoadMedicineEntity(entity);
		}

		/// <summary>
		/// Clears the fields and enters edit mode in add mode, so Save creates a new medicine.
		/// </summary>
		private void btAdd_Click(object sender, System.EventArgs e)
		{
			LoadMedicineEntity(null);
			StateForm(true);
			txtMedicineID.TabIndex = 0;
			txtMedicineID.Focus();
			isAddingMedicine = true;
		}

		private void btEdit_Click(object sender, System.EventArgs e)
		{
			ModifyMedicine();
		}

		/// <summary>
		/// Asks for confirmation and deletes from the store first. The row is removed only after
		/// that call returns, so a failed delete keeps the row and shows the error.
		/// </summary>
		private void btDelete_Click(object sender, System.EventArgs e)
		{
			if(lvMedicine.SelectedItems.Count > 0)
			{
                DialogResult result = ExMessageBox.Show("Bạn có chắc chắn muốn xóa thuốc này không?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes) 
                    {
                        try
                        {
                            AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                            IParamServices medicineForPrescriptionServices = serviceFactory.CreateParamServices();

                            MedicineEntity entity = lvMedicine.SelectedItems[0].Tag as MedicineEntity;
                            medicineForPrescriptionServices.DeleteMedicine(entity);
                            DeleteItem();
                            base.SetDirty(true);
                        }
                        catch (CommonException ce)
                        {
                            ExMessageBox.Show((ExceptionTranslator.Translate(ce)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
                        }
                        catch (Exception ee)
                        {
                            ExMessageBox.Show((ExceptionTranslator.UnknowException(ee)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
                        } 
                    }
			}
			else
				ExMessageBox.Show("Bạn phải chọn thuốc cần xóa","Thông báo");
		}

		/// <summary>
		/// SetMedicineEntity and HasInvalidMedicineInput run before any store call. In add mode the
		/// saved entity becomes a new selected row; in edit mode it replaces the selected row's Tag
		/// and refreshes that row's text.
		/// </summary>
		private void btSave_Click(object sender, System.EventArgs e)
		{
			AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
			IParamServices medicineForPrescriptionServices = serviceFactory.CreateParamServices();
			MedicineEntity entity = SetMedicineEntity();
			if(HasInvalidMedicineInput(entity))
				return;
			try
			{
				if(isAddingMedicine)
				{
					medicineForPrescriptionServices.SaveMedicine(entity);
					AddItem(entity);
					LoadMedicineEntity(entity);
				}
				else
				{
					medicineForPrescriptionServices.UpdateMedicine(entity);
					lvMedicine.SelectedItems[0].Tag = entity;
					UpdateSelectedItem();
				}
			}
			// A refused save is reported and the form stays in edit mode.
			catch (CommonException ce)
			{
				ExMessageBox.Show((ExceptionTranslator.Translate(ce)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			catch(Exception ee)
			{
				ExMessageBox.Show((ExceptionTranslator.UnknowException(ee)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			// This point is reached only after a successful save: the form leaves edit mode and
			// the strip flags are cleared.
			base.SetDirty(true);
			StateForm(false);
			store = false;
			sell = false;
			life = false;
			lvMedicine.ReSort();
		}

		/// <summary>
		/// Leaves edit mode and restores the fields from the selected row's Tag. Because edits
		/// never touched that entity, the stored values come back.
		/// </summary>
		private void btCancel_Click(object sender, System.EventArgs e)
		{
			StateForm(false);
			if(lvMedicine.SelectedItems.Count > 0)
			{
				MedicineEntity entity = lvMedicine.SelectedItems[0].Tag as MedicineEntity;
				LoadMedicineEntity(entity);
            }
		}

		/// <summary>
		/// Every selection change reloads the template's fields and rows from the store.
		/// </summary>
		private void lv_PrescriptionModel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LoadPrescriptionInfor();	
		}

		/// <summary>
		/// Enter in either search box runs the same template search as the button.
		/// </summary>
		private void txt_PrescriptionModelCodeSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
                SearchingPrescription();
		}

		private void txt_PrescriptionModelNameSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
                SearchingPrescription();
		}

		private void bt_PrescriptionModelSearch_Click(object sender, System.EventArgs e)
		{
			SearchingPrescription();
		}

		/// <summary>
		/// Enter in the pick-list name box runs the same search as its button.
		/// </summary>
		private void txt_MedicineName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
                SearchMedicine();
		}

		private void bt_MedicineSearch_Click(object sender, System.EventArgs e)
		{
			SearchMedicine();
		}

		/// <summary>
		/// The pick list is re-sorted after each pick, even when nothing was selected.
		/// </summary>
		private void bt_Select_Click(object sender, System.EventArgs e)
		{
			if(CheckSelectMedicine())
                SelectMedicine();
			lv_Medicine.ReSort();
		}

		/// <summary>
		/// Needs a selected template row. In edit mode the row is removed and its link entity is
		/// deleted from the store at once; a failed delete is reported, but the row has already
		/// left the list. When creating, the row is only removed from the list.
		/// </summary>
		private void bt_DeleteMedicine_Click(object sender, System.EventArgs e)
		{
            if (lv_PrescriptionMedicine.SelectedItems.Count <= 0) {
                ExMessageBox.Show("Chọn thuốc cần xóa khỏi đơn!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                lv_PrescriptionMedicine.Focus();
                return;
            }
			if(isEditingPrescription)
			{
				AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
				IParamServices medicineForPrescriptionServices = serviceFactory.CreateParamServices();
				ParamPrescription_MedicineEntity p_m_entity = lv_PrescriptionMedicine.SelectedItems[0].Tag as ParamPrescription_MedicineEntity;
				lv_PrescriptionMedicine.SelectedItems[0].Remove();
				try
				{
					medicineForPrescriptionServices.DeleteParamPrescription_Medicine(p_m_entity);
				}
				catch (CommonException ce)
				{
					ExMessageBox.Show((ExceptionTranslator.Translate(ce)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				catch(Exception ee)
				{
					ExMessageBox.Show((ExceptionTranslator.UnknowException(ee)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			else
				lv_PrescriptionMedicine.SelectedItems[0].Remove();
		}

		/// <summary>
		/// Same removal path as the delete button, started by double-clicking a template row.
		/// </summary>
		private void lv_PrescriptionMedicine_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if (lv_PrescriptionMedicine.SelectedItems.Count <= 0) {
                ExMessageBox.Show("Chọn thuốc cần xóa khỏi đơn!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                lv_PrescriptionMedicine.Focus();
                return;
            }
			if(isEditingPrescription)
			{
				AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
				IParamServices medicineForPrescriptionServices = serviceFactory.CreateParamServices();
				ParamPrescription_MedicineEntity p_m_entity = lv_PrescriptionMedicine.SelectedItems[0].Tag as ParamPrescription_MedicineEntity;
				lv_PrescriptionMedicine.SelectedItems[0].Remove();
				try
				{
					medicineForPrescriptionServices.DeleteParamPrescription_Medicine(p_m_entity);
				}
				catch (CommonException ce)
				{
					ExMessageBox.Show((ExceptionTranslator.Translate(ce)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				catch(Exception ee)
				{
					ExMessageBox.Show((ExceptionTranslator.UnknowException(ee)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			else
				lv_PrescriptionMedicine.SelectedItems[0].Remove();
		}

		private void lv_Medicine_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		/// <summary>
		/// Starts a new template: clears the fields and rows and drops the edited entity. Save will
		/// then call InsertParamPrescription.
		/// </summary>
		private void bt_Add_Click(object sender, System.EventArgs e)
		{
			isEditingPrescription = false;
			paramPrescription_entity = null;
			txt_PrescriptionCodeInfo.Text = "";
			txt_PrescriptionCodeInfo.Focus();
			txt_PrescriptionNameInfo.Text = "";
            txt_PrescriptionDesInfo.Text = "";
            lv_PrescriptionMedicine.Items.Clear();
			EnableControls(true);
		}

		/// <summary>
		/// Needs a selected template. Row picks and removals now write to the store at once, and
		/// Save will call UpdateParamPrescription.
		/// </summary>
		private void bt_Modify_Click(object sender, System.EventArgs e)
		{
			if(lv_PrescriptionModel.SelectedItems.Count <= 0)
			{
				ExMessageBox.Show("Chọn đơn thuốc cần sửa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			EnableControls(true);
			isEditingPrescription = true;
			paramPrescription_entity = lv_PrescriptionModel.SelectedItems[0].Tag as ParamPrescriptionEntity;
		}

		/// <summary>
		/// Leaves any edit mode first, then asks for confirmation. A template used by at least one
		/// examine type is refused with a message; otherwise it is deleted, and the delete monitor
		/// handler picks the next selection.
		/// </summary>
		private void bt_Delete_Click(object sender, System.EventArgs e)
		{
			EnableControls(false);
			if(lv_PrescriptionModel.SelectedItems.Count <= 0)
			{
				ExMessageBox.Show("Bạn hãy chọn mẫu đơn thuốc cần xóa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			paramPrescription_entity = lv_PrescriptionModel.SelectedItems[0].Tag as ParamPrescriptionEntity;
			AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
			IParamServices medicineForPrescriptionServices = serviceFactory.CreateParamServices();

			try
			{
                DialogResult r = ExMessageBox.Show("Bạn có chắc là xóa đơn thuốc này?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (r == DialogResult.Yes) {
					IList<ParamPrescription_MedicineEntity> medicines = medicineForPrescriptionServices.SelectParamPrescription_MedicineByParamPrescriptionID(paramPrescription_entity.Id);
                    IList<ParamPrescriptionEntity> examineTypeUses = medicineForPrescriptionServices.SearchParamPrescriptionInExamineType(paramPrescription_entity.Id);
                    if (examineTypeUses.Count > 0) {
                        ExMessageBox.Show("Đơn thuốc này đã dùng cho một kiểu khám nên không thể xóa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    } else {
						paramPrescription_entity.FKtbParamPrescription_Medicine = null;
						medicineForPrescriptionServices.DeleteParamPrescription(paramPrescription_entity);
						base.SetDirty(true);
					}
                }
			}
			catch (CommonException ce)
			{
				ExMessageBox.Show((ExceptionTranslator.Translate(ce)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception ee)
			{
				ExMessageBox.Show((ExceptionTranslator.UnknowException(ee)),"Thông báo",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The template list is re-sorted even when the checks fail.
		/// </summary>
		private void bt_Save_Click(object sender, System.EventArgs e)
		{
			if(MessForCheckPrescription())
			{
				// After a successful save, the list refresh comes from the monitor insert and
				// update handlers.
				// A template that was not saved keeps the form in edit mode, so nothing typed
				// is lost.
				if(isEditingPrescription)
				{
					if(!UpdateParamPrescription())
						return;
					EnableControls(false);
				}
				else
				{
					if(!InsertParamPrescription())
						return;
					EnableControls(false);
				}
				base.SetDirty(true);
			}
            lv_PrescriptionModel.ReSort();
		}

		/// <summary>
		/// Leaves edit mode and reloads the selected template from the store. Rows picked or
		/// removed while editing an existing template were already written, so they remain.
		/// </summary>
		private void bt_Cancel_Click(object sender, System.EventArgs e)
		{
			EnableControls(false);
			LoadPrescriptionInfor();
		}

		/// <summary>
		/// Double-clicking a pick-list row moves it into the template, the same way as the select
		/// button.
		/// </summary>
		private void lv_Medicine_DoubleClick(object sender, System.EventArgs e)
		{
			if(CheckSelectMedicine())
                SelectMedicine();
			lv_Medicine.ReSort();
		}

		/// <summary>
		/// Each check-state change, in either direction, reloads the pick list from the m_list
		/// snapshot.
		/// </summary>
		private void cb_ShowMedicine_CheckStateChanged(object sender, System.EventArgs e)
		{
			LoadAllMedicine(m_list);
		}

		/// <summary>
		/// Each check-state change reloads the template list from pp_list and selects the first
		/// row.
		/// </summary>
		private void cb_ShowPrescription_CheckStateChanged(object sender, System.EventArgs e)
		{
			LoadPrescriptionModel(pp_list, 0);
		}

		/// <summary>
		/// Only the quantity cell (column 2) and the directions cell (column 3) can be edited. A
		/// numeric editor or a plain text box is created on each click, added to the form and
		/// handed to StartEditing for that cell.
		/// </summary>
		private void lv_PrescriptionMedicine_SubItemClicked(object sender, ListViewSorter.SubItemEventArgs e)
		{
			
			if(e.SubItem == 2)
			{
				CtrlLib.NumEdit txtNum = new CtrlLib.NumEdit();
				this.Controls.Add(txtNum);
				lv_PrescriptionMedicine.StartEditing(txtNum, e.Item, e.SubItem);
			}

			if(e.SubItem == 3)
			{
				TextBox textHintDirec = new TextBox();
				this.Controls.Add(textHintDirec);
				lv_PrescriptionMedicine.StartEditing(textHintDirec, e.Item, e.SubItem);
			}
		}

		/// <summary>
		/// Clicking the tab strip reloads the tab that is showing. The check compares the Name
		/// strings set in InitializeComponent, so renaming a tab page stops its reload.
		/// </summary>
		private void tabControl1_Click(object sender, EventArgs e)
		{
			if (tabThuoc_MauDonThuoc.SelectedTab.Name.Equals("tabThuoc"))
			{
				LoadDataMedicine();
			}
			else if (tabThuoc_MauDonThuoc.SelectedTab.Name.Equals("tabMauDonThuoc"))
			{
				LoadDataPrescription();
			}
		}
		#endregion
		#endregion
    }
}
