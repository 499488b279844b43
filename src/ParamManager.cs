/*
 * Registers three parameter-management functions with the host framework by subclassing
 * AbsFunction. Each one returns a fixed description, ID, display name and keyboard shortcut, and
 * its start() passes a form type to Module.Show instead of building the form itself.
 */
using System.Windows.Forms;

using BaseImplementModule.Commons.Functions;
using ParamManager.Functions.Forms;
using ParamManager.Commons;

namespace ParamManager.Functions
{
	/// <summary> 
	/// Chức năng cho phép xem và sửa nhà cung cấp
	/// </summary>
	public class SupplierParam: AbsFunction
	{
		public override string Description
		{
			get
			{
				return "Quản lý tham số nhà cung cấp";
			}
		}

		public override string FunctionID
		{
			get
			{
				// The ID is read from Constants rather than hard-coded, so these functions draw
				// their identifiers from one shared place.
				return Constants.SUPPLIER_PARAM_MANAGER_ID;
			}
		}
		public override string FunctionName
		{
			get
			{
				return "Nhà cung cấp";
			}
		}

		public override void start()
		{
			// Only the form's type is passed, so creating the form is left to Module.Show.
			Module.Show(typeof(SupplierManagerForm));
		}

		public override Shortcut ShortCutKey
		{
			get
			{
				// The three functions here use different shortcuts: Ctrl+Shift+C, G and U.
				return Shortcut.CtrlShiftC;
			}
		}
	}

	/// <summary> 
	/// Chức năng cho phép xem và sửa Nguồn giới thiệu
	/// </summary>
	public class RecommendedResources: AbsFunction
	{
		public override string Description
		{
			get
			{
				return "Quản lý danh mục nguồn nguồn giới thiệu.";
			}
		}

		public override string FunctionID
		{
			get
			{
				return Constants.RECOMMENDED_RESOURCES_ID;
			}
		}
		public override string FunctionName
		{
			get
			{
				return "Nguồn giới thiệu";
			}
		}

		public override void start()
		{
			Module.Show(typeof(RecommendedResourcesForm));
		}

		public override Shortcut ShortCutKey
		{
			get
			{
				return Shortcut.CtrlShiftG;
			}
		}
	}
	/// <summary> 
	/// Chức năng cho phép xem và sửa thuốc
	/// </summary>
	public class MedicineManager : AbsFunction
	{
		public override string Description
		{
			get
			{
				return "Quản lý các loại thuốc";
			}
		}

		public override string FunctionID
		{
			get
			{
				return Constants.MEDICINE_PARAM_MANAGER_ID;
			}
		}
		public override string FunctionName
		{
			get
			{
				return "Thuốc";
			}
		}

		public override void start()
		{
			// This follows the same pattern as the other two start() methods and differs only in
			// the form type it passes.
			Module.Show(typeof(MedicinePrecsriptionModelForm));
		}

		public override Shortcut ShortCutKey
		{
			get
			{
				return Shortcut.CtrlShiftU;
			}
		}
	}
}
