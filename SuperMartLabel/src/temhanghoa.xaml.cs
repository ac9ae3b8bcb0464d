/*
 * Builds a list of product labels to print and hands it to an Excel template. Items come either
 * one at a time, from the barcode control plus a quantity, or in bulk from the detail lines of a
 * stock receipt. All buttons and loaders work on one in-memory list. Because a plain List raises
 * no change notifications, each change rebinds the list view by setting ItemsSource to null and
 * back. Setup runs once, on the first Loaded event.
 */
using SuperMartLabel.Datas;
using WelviNix;
using SuperMartShared.DatatCache;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Viewer;
using CommandBinding = Utilities.CommandBinding;
using DBMLHelper;
using DBMLHelper.Linq2SQL;
using System.Windows.Controls.Primitives;
using ThreadHelper;
using SuperMartShared;
using Controls;
using ControlsHelper = Controls.ControlsHelper;
using VietnameseHelper;

namespace SuperMartLabel
{
	public partial class TemHangHoa : UserControl, IView
	{
		public TemHangHoa()
		{
			this.InitializeComponent();
			// Key, event and command setup wait for Loaded so that they run after the named child
			// controls exist.
			Loaded += TemKe_Loaded;
		}

		/// <summary>
		/// Loaded can fire again whenever the control re-enters the visual tree, and this flag
		/// keeps handlers and commands from being registered twice.
		/// </summary>
		private bool IsViewLoaded = false;

		private void TemKe_Loaded(object sender, RoutedEventArgs e)
		{
			if (IsViewLoaded) return;
			IsViewLoaded = true;

			this.SetupKeyEnter();
			this.SetupEvent();
			this.SetupCommand();
		}

		private void SetupCommand()
		{

			// The second lambda is the can-execute check: Add is enabled only while the barcode
			// control holds a valid item.
			CommandBinding.CommandBindingHelper.AssignCondition(this, Button_Add, (s, e) =>
			{
				AddMaterial4Print();
			}, (s, e) =>
			{
				CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e,
					true,
					 MaterialControl_Barcode.IsValid
					);
			});

			CommandBinding.CommandBindingHelper.AssignCondition(this,
			Button_Dell,
			(s, e) =>
			{
				var sls = this.ListView_Print.SelectedItems;
				foreach (object sl in sls)
				{
					// The cast uses as, so a selected object that is not a Material4Print becomes
					// null and Remove finds nothing to remove.
					listMaterial4Print.Remove(sl as Material4Print);
				}

				ListView_Print.ItemsSource = null;
				ListView_Print.ItemsSource = listMaterial4Print;
			},
			(s, e) =>
			{
				CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, this.ListView_Print.SelectedItem != null);
			});




			CommandBinding.CommandBindingHelper.AssignCondition(this,
			Button_DellAll,
			(s, e) =>
			{
				this.listMaterial4Print.Clear();
				// After clearing, ItemsSource is left null rather than rebound; the next add or
				// load binds it again.
				ListView_Print.ItemsSource = null;
			},
			(s, e) =>
			{
				CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, this.listMaterial4Print.Count > 0);
			});

			CommandBinding.CommandBindingHelper.AssignCondition(this,
			Button_Export,
			(s, e) =>
			{
				this.ExportExcel();
			},
			(s, e) =>
			{
				CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, this.listMaterial4Print.Count > 0);
			});

			CommandBinding.CommandBindingHelper.AssignCondition(this,
			Button_Save,
			(s, e) =>
			{
				if (listMaterial4Print != null)
				Material4Print.Save2FileXML(listMaterial4Print.ToArray());
			},
			(s, e) =>
			{
				CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, this.listMaterial4Print.Count > 0);
			});

			CommandBinding.CommandBindingHelper.AssignCondition(this,
			Button_Open,
			(s, e) =>
			{
				if (listMaterial4Print != null)
				{
					Material4Print[] m4p = Material4Print.LoadFromFileXML();

					// A null or empty load result leaves the current list untouched; only a
					// non-empty file replaces the whole list.
					if (m4p != null && m4p.Length > 0)
					{
						listMaterial4Print.Clear();
						listMaterial4Print.AddRange(m4p);

						ListView_Print.ItemsSource = null;
						ListView_Print.ItemsSource = listMaterial4Print;
					}

				}
			},
			(s, e) =>
			{
				CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, this.listMaterial4Print != null);  
			});
	    }

		private void SetupEvent()
		{
			TextBox_Quantity.KeyDown += (s, e) =>
			{
				// Pressing Return in the quantity box does the same as the Add button.
				if (e.Key == Key.Return) AddMaterial4Print();
			};
		}

		private void AddMaterial4Print()
		{
			var ma = MaterialControl_Barcode.Current_MaterialInfo;
			if (ma == null) return;
			int soluong = 0;

			// The quantity must parse as a positive integer, so "0", "-3" or "abc" are ignored
			// without a message.
			if (!int.TryParse(TextBox_Quantity.Text.Trim(), out soluong) || soluong <= 0)
			{
				return;
			}

			Material4Print present_m = listMaterial4Print.FirstOrDefault(m => m.MaterialCode == ma.MaterialCode);

			// A new row is added when the code is not yet listed or the checkbox is unchecked. For
			// example, with code A at 5 and 3 more added, checked gives one row of 8 and unchecked
			// gives a second row of 3.
			if (present_m == null || !this.CheckBox_CongDonSoLuong.IsChecked == true)
			{
				// BarCode is filled from the material code.
				listMaterial4Print.Add(new Material4Print() { BarCode = ma.MaterialCode, MaterialCode = ma.MaterialCode, MaterialName = ma.MaterialName, SellPrice = ma.SellPrice, UnitName = ma.UnitName, Quanlity = soluong, SupplierCode = ma.SupplierCode });
			}
			else
			{
				present_m.Quanlity += soluong;
			}

			ListView_Print.ItemsSource = null;
			ListView_Print.ItemsSource = listMaterial4Print;

			// Clearing and refocusing the barcode control goes through Runner's main-thread call,
			// readying it for the next scan.
			Runner.RunInMainThread(() =>
			{
				MaterialControl_Barcode.Clear();
				ControlsHelper.ControlQueueHelper.Focus(MaterialControl_Barcode);
			});



		}

		private List<Material4Print> listMaterial4Print = new List<Material4Print>();

		private void SetupKeyEnter()
		{

			// Chains the barcode control to the quantity box, using the barcode's validity as the
			// condition.
			new ControlsHelper.ControlQueueHelper(() => MaterialControl_Barcode.IsValid,
				MaterialControl_Barcode,
				TextBox_Quantity);
		}

		public void AddFromIOStock(string IONumber)
		{
			// Fetches the receipt by number together with its detail lines in one query.
			var ioStock = DataContextHelper.GetGenericEntity<IOStockInfo>(
				 io => io.IONumber == IONumber,
				 new PrefetchPaths()
				 .Add<IOStockInfo>(io => io.IODetailInfos));


			// A missing receipt, or one with no detail lines, changes nothing and skips the
			// rebind.
			if (ioStock != null && ioStock.IODetailInfos != null && ioStock.IODetailInfos.Count>0)
			{
				foreach (var iodetail in ioStock.IODetailInfos)
				{
					var m = SuperMartShared.DatatCache.DatatCaches.Shared_MaterialInfos.FirstOrDefault(x => x.MaterialCode == iodetail.ItemCode);
					if (m != null)
					{
						// Receipt lines are always added as new rows, one label per unit received (a
						// part unit counts as one), with no merging. Items not in the shared cache are
						// skipped.
						listMaterial4Print.Add(new Material4Print() { BarCode = m.MaterialCode, MaterialCode = m.MaterialCode, MaterialName = m.MaterialName, SellPrice = m.SellPrice, UnitName = m.UnitName, Quanlity = (int)Math.Ceiling(iodetail.Quantity), SupplierCode = m.SupplierCode });
					}
				}

				ListView_Print.ItemsSource = null;
				ListView_Print.ItemsSource = listMaterial4Print;
			}
		}

	    public void ExportExcel()
	    {
	        // An empty list shows a message and returns before Excel is started.
	        if (listMaterial4Print == null || listMaterial4Print.Count == 0)
	        {
	            MessageBoxHelper.ShowMessageBox("Bạn chưa chọn mặt hàng để in");
	            return;
	        }

	        try
	        {
                // Excel stays hidden while the sheet is filled and is shown only once the values
                // are written.
                Microsoft.Office.Interop.Excel.ApplicationClass app = new Microsoft.Office.Interop.Excel.ApplicationClass();
                app.Visible = false;
                var pathWorkSheet = FileFolder.AppInfo.AppDirectory + @"ExcelTemplate\DuLieuTemHangHoa.xlt";

                Microsoft.Office.Interop.Excel.Workbook book = app.Workbooks.Open(pathWorkSheet);
                Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)book.Sheets[1];

                var count = listMaterial4Print.Count;
                if (count == 0) return;

                // Takes one row per label from row 2, columns 1 to 5, leaving row 1 of the
                // template untouched. For example, 3 items give A2:E4.
                var range = sheet.get_Range(sheet.Cells[2,1], sheet.Cells[count+1,5]);

                // Value2 of a multi-cell range is a 1-based 2D array, which is why k and the
                // column indexes start at 1.
                var values = (range.Value2 as object[,]);

                for (int k = 1; k <= count; k++)
                {
                    var m = listMaterial4Print[k - 1];
                    // "#,###" groups thousands, turning 12500 into "12,500" with the current
                    // culture's separator; a zero price gives an empty string.
                    string priceText = m.SellPrice.ToString("#,###");
                    // The leading apostrophe makes Excel store the value as text, which keeps the
                    // leading zeros of codes and the formatted price.
                    values[k, 1] = "'" + m.MaterialCode;
                    // With the VNI option the name goes through ChangeFont from TCVN3 to
                    // VNI_Windows; otherwise ToUnsign is applied.
                    values[k, 2] = this.RadioButton_FontVNI.IsChecked == true?Converter.ChangeFont(m.MaterialName, FontType.TCVN3, FontType.VNI_Windows):Converter.ToUnsign(m.MaterialName);
                    values[k, 3] = "'" + priceText;
                    values[k, 4] = m.Quanlity;
                    values[k, 5] = this.RadioButton_FontVNI.IsChecked == true ? Converter.ChangeFont(m.SupplierCode, FontType.TCVN3, FontType.VNI_Windows) : Converter.ToUnsign(m.SupplierCode);

                }

                 
                // The whole array is written back in one call rather than cell by cell.
                range.Value2 = values;
	            app.Visible = true;

            }
	        catch (System.Exception ex)
	        {

                // Any failure, including a missing template or Excel not being installed, is only
                // shown as a message.
                MessageBox.Show(ex.Message);
	        }
	    }




	}
}
