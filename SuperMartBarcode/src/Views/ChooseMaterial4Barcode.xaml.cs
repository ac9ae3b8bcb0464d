/*
 * Two WPF views build a list of products with label quantities and export it to a text file used
 * for printing labels. Each waits for its Loaded event, checks that the text file named in
 * TextBox_FileName exists, then wires the focus helper, the Enter key in the quantity box and four
 * commands: add, delete selected, delete all and export. Adding merges quantities by MaterialCode
 * into a private list shown in ListView_Print. Export writes the list, passes a .btw path to
 * RunFileHelper.RunFile and copies the output over a fixed text file. Both classes run the same
 * steps and differ only in those fixed file names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using WelviNix;
using SuperMartBarcode.Datas;
using Controls.ControlsHelper;
using Viewer;
using Controls;
using Utilities.CommandBinding;
using System.IO;
using ThreadHelper;
using FileFolder;
using SuperMartBarcode.LabelMatrix;
using SuperMartLabel.Datas;

namespace SuperMartBarcode.Views
{
	/// <summary>
	/// Interaction logic for ChooseMaterial4Barcode.xaml
	/// </summary>
    public partial class ChooseMaterial4Barcode : UserControl, IView
    {
        /// <summary>
        /// Read from TextBox_FileName each time it is used, so the load check and every export
        /// follow the current text; typing Hang gives AppDirectory\Tem\Hang.txt.
        /// </summary>
        private string sFileDataPath { get { return FileFolder.AppInfo.AppDirectory + "\\Tem\\" + TextBox_FileName.Text.Trim() + ".txt"; } }

        /// <summary>
        /// Fixed target that each successful export is copied onto.
        /// </summary>
        private string sFileDataOrgPath { get { return FileFolder.AppInfo.AppDirectory + "\\Tem\\Data.txt"; } }
        /// <summary>
        /// Passed to RunFileHelper.RunFile after a successful export.
        /// </summary>
        private string sFileBarCodePath { get { return FileFolder.AppInfo.AppDirectory + "\\Tem\\Outlet.btw"; } }
        /// <summary>
        /// WPF raises Loaded again each time the control re-enters the visual tree; without this
        /// flag the Enter handler and commands would be attached twice and one Enter would add the
        /// quantity twice.
        /// </summary>
        private bool isViewLoaded = false;
        /// <summary>
        /// Holds at most one entry per MaterialCode; AddMaterial4Print merges repeats into it.
        /// </summary>
        List<Material4Print> listMaterial4Print = new List<Material4Print>();
		public ChooseMaterial4Barcode()
		{
			this.InitializeComponent();
            
            this.Loaded += ChooseMaterial4Barcode_Loaded;
		}

        private void ChooseMaterial4Barcode_Loaded(object sender, RoutedEventArgs e)
        {
            // The flag is set before the file check, so if the file is missing the view never
            // retries on a later load and its commands stay unwired.
            if (isViewLoaded) return;

            isViewLoaded = true;
            if (!File.Exists(sFileDataPath))
            {
                MessageBoxHelper.ShowMessageBox("Không tìm thấy file " + sFileDataPath);
                return;
            }

            SetupKeyEnter();
            SetupEvent();
            SetupCommand();
        }

        private void SetupCommand()
        {
            this.botton_Add();
            this.botton_Dell();
            this.botton_DellAll();
            this.botton_Export();
        }

        private void botton_Add()
        {
            // AssignCondition takes an execute handler and a can-execute handler; the second
            // decides from MaterialControl_Barcode.IsValid whether Add may run.
            CommandBindingHelper.AssignCondition(this, Button_Add,
                (s, e) =>
                {
                    AddMaterial4Print();
                },
               (s, e) =>
               {
                   CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, MaterialControl_Barcode.IsValid);
               });
        }

        private void botton_Dell()
        {
            CommandBindingHelper.AssignCondition(this, Button_Dell,
               (s, e) =>
               {
                   // Items are removed from listMaterial4Print, not from the view, and List<T>
                   // sends no change notice, so SelectedItems does not change while it is
                   // enumerated.
                   var items = ListView_Print.SelectedItems;
                   foreach (var item in items)
                   {
                       listMaterial4Print.Remove(item as Material4Print);
                   }
                   // Clearing and reassigning ItemsSource forces the ListView to rebuild; setting
                   // the same list instance again would not refresh it.
                   ListView_Print.ItemsSource = null;
                   ListView_Print.ItemsSource = listMaterial4Print;
               },
              (s, e) =>
              {
                  // Delete is offered only while a row is selected.
                  CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, ListView_Print.SelectedItem != null);
              });
        }
        

        private void botton_DellAll()
        {
            CommandBindingHelper.AssignCondition(this, Button_DellAll,
               (s, e) =>
               {
                   listMaterial4Print.Clear();
                   // The source is left null; the next add reassigns the list.
                   ListView_Print.ItemsSource = null;
               },
              (s, e) =>
              {
                  CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, listMaterial4Print.Count > 0);
              });
        }
        private void botton_Export()
        {
            CommandBindingHelper.AssignCondition(this, Button_Export,
               (s, e) =>
               {
                   // Export2TextFile reports success as a bool and writes to the path built from
                   // the current file name.
                   var result = Material4Print.Export2TextFile(listMaterial4Print.ToArray(), sFileDataPath); 
                   if (!result)
                       MessageBoxHelper.ShowMessageBox("Xuất file thất bại");
                   else
                   {
                       MessageBoxHelper.ShowMessageBox("Xuất file thành công");
                       RunFileHelper.RunFile(sFileBarCodePath);
                       // File.Copy throws when source and target are the same file, so the copy is
                       // skipped when the names match ignoring case; with the file name Data the
                       // export already is Data.txt. The true argument overwrites an existing
                       // target.
                       if (!string.Equals(sFileDataPath, sFileDataOrgPath, StringComparison.OrdinalIgnoreCase))
                           System.IO.File.Copy(sFileDataPath, sFileDataOrgPath, true);
                   }
                   
               },
              (s, e) =>
              {
                  CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, listMaterial4Print.Count > 0);
              });
        }

        private void SetupEvent()
        {
            // Pressing Enter in the quantity box adds the item, the same as the Add command.
            this.TextBox_Quantity.KeyDown += (s, e) =>
            {
                if (e.Key == Key.Return)
                    AddMaterial4Print();
            };
        }

        /// <summary>
        /// Reads the material chosen in MaterialControl_Barcode, validates the quantity and merges
        /// it into the list; adding code A with 3 and then with 2 leaves one row for A with
        /// quantity 5.
        /// </summary>
        private void AddMaterial4Print()
        {
            MaterialInfo ma = MaterialControl_Barcode.Current_MaterialInfo;
            if (ma == null) return;

            int nQuantity = 0;
            // Text that is not an integer, zero or a negative number adds nothing and shows no
            // message.
            if(!int.TryParse(TextBox_Quantity.Text.Trim(),out nQuantity) || nQuantity <= 0)
            {
                return;
            }
            Material4Print m = listMaterial4Print.FirstOrDefault(p => p.MaterialCode == ma.MaterialCode);
            if(m == null)
            {
                // BarCode is filled from MaterialCode; the material info supplies no separate
                // barcode here.
                listMaterial4Print.Add(new Material4Print
                {
                    BarCode = ma.MaterialCode,
                    MaterialCode = ma.MaterialCode,
                    MaterialName = ma.MaterialName,
                    SellPrice = ma.SellPrice,
                    UnitName = ma.UnitName,
                    Quanlity = nQuantity
                });
            }
            else
                  m.Quanlity += nQuantity;

            ListView_Print.ItemsSource = null;
            ListView_Print.ItemsSource = listMaterial4Print;

            // After adding, the selector is cleared and focused again through
            // ThreadHelper.Runner.RunInMainThread, ready for the next scan.
            ThreadHelper.Runner.RunInMainThread(
                () =>
                {
                    MaterialControl_Barcode.Clear();
                    ControlQueueHelper.Focus(MaterialControl_Barcode);
                }
            );
            return;
        }
        private void SetupKeyEnter()
        {
            // Built with a validity check and the two input controls in order, barcode first, then
            // quantity; the reference is not stored.
            new ControlQueueHelper(() => MaterialControl_Barcode.IsValid, new UIElement[] { MaterialControl_Barcode, TextBox_Quantity });

        }
    }
    public partial class ChooseMaterial4Barcode_TemKe : UserControl, IView
    {
        /// <summary>
        /// Same rule as the other view: the path follows TextBox_FileName at each use.
        /// </summary>
        private string sFileDataPath { get { return FileFolder.AppInfo.AppDirectory + "\\Tem\\" + TextBox_FileName.Text.Trim() + ".txt"; } }

        /// <summary>
        /// Fixed TemKe files take the place of Data.txt and Outlet.btw; the rest matches
        /// ChooseMaterial4Barcode.
        /// </summary>
        private string sFileDataOrgPath { get { return FileFolder.AppInfo.AppDirectory + "\\Tem\\TemKe.txt"; } }
        private string sFileBarCodePath { get { return FileFolder.AppInfo.AppDirectory + "\\Tem\\TemKe.btw"; } }
        private bool isViewLoaded = false;
        List<Material4Print> listMaterial4Print = new List<Material4Print>();
        public ChooseMaterial4Barcode_TemKe()
        {
            this.InitializeComponent();
            this.Loaded += ChooseMaterial4Barcode_Loaded;
        }
        /// <summary>
        /// Same one-time guard as in ChooseMaterial4Barcode, with the same check for the data file.
        /// </summary>
        private void ChooseMaterial4Barcode_Loaded(object sender, RoutedEventArgs e)
        {
            if (isViewLoaded) return;

            isViewLoaded = true;
            if (!File.Exists(sFileDataPath))
            {
                MessageBoxHelper.ShowMessageBox("Không tìm thấy file " + sFileDataPath);
                return;
            }

            SetupKeyEnter();
            SetupEvent();
            SetupCommand();
        }

        private void SetupCommand()
        {
            this.botton_Add();
            this.botton_Dell();
            this.botton_DellAll();
            this.botton_Export();
        }

        private void botton_Add()
        {
            CommandBindingHelper.AssignCondition(this, Button_Add,
                (s, e) =>
                {
                    AddMaterial4Print();
                },
               (s, e) =>
               {
                   CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, MaterialControl_Barcode.IsValid);
               });
        }

        private void botton_Dell()
        {
            CommandBindingHelper.AssignCondition(this, Button_Dell,
               (s, e) =>
               {
                   // The loop removes from the backing list only, so the selection stays stable
                   // until ItemsSource is reset below.
                   var items = ListView_Print.SelectedItems;
                   foreach (var item in items)
                   {
                       listMaterial4Print.Remove(item as Material4Print);
                   }
                   ListView_Print.ItemsSource = null;
                   ListView_Print.ItemsSource = listMaterial4Print;
               },
              (s, e) =>
              {
                  CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, ListView_Print.SelectedItem != null);
              });
        }


        private void botton_DellAll()
        {
            CommandBindingHelper.AssignCondition(this, Button_DellAll,
               (s, e) =>
               {
                   listMaterial4Print.Clear();
                   ListView_Print.ItemsSource = null;
               },
              (s, e) =>
              {
                  CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, listMaterial4Print.Count > 0);
              });
        }
        private void botton_Export()
        {
            CommandBindingHelper.AssignCondition(this, Button_Export,
               (s, e) =>
               {
                   // Exports to the named file; on success RunFileHelper.RunFile gets TemKe.btw
                   // and the output is copied over TemKe.txt.
                   var result = Material4Print.Export2TextFile(listMaterial4Print.ToArray(), sFileDataPath);
                   if (!result)
                       MessageBoxHelper.ShowMessageBox("Xuất file thất bại");
                   else
                   {
                       MessageBoxHelper.ShowMessageBox("Xuất file thành công");
                       RunFileHelper.RunFile(sFileBarCodePath);
                       // A file name of TemKe makes both paths equal, so the copy is skipped and
                       // File.Copy does not fail on copying a file onto itself.
                       if (!string.Equals(sFileDataPath, sFileDataOrgPath, StringComparison.OrdinalIgnoreCase))
                           System.IO.File.Copy(sFileDataPath, sFileDataOrgPath, true);
                   }

               },
              (s, e) =>
              {
                  CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, listMaterial4Print.Count > 0);
              });
        }

        private void SetupEvent()
        {
            this.TextBox_Quantity.KeyDown += (s, e) =>
            {
                if (e.Key == Key.Return)
                    AddMaterial4Print();
            };
        }

        private void AddMaterial4Print()
        {
            MaterialInfo ma = MaterialControl_Barcode.Current_MaterialInfo;
            if (ma == null) return;

            int nQuantity = 0;
            // The quantity must parse as a positive integer or nothing is added.
            if (!int.TryParse(TextBox_Quantity.Text.Trim(), out nQuantity) || nQuantity <= 0)
            {
                return;
            }
            // Matching on MaterialCode means repeated scans of one product add to a single row
            // instead of duplicating it.
            Material4Print m = listMaterial4Print.FirstOrDefault(p => p.MaterialCode == ma.MaterialCode);
            if (m == null)
            {
                listMaterial4Print.Add(new Material4Print
                {
                    BarCode = ma.MaterialCode,
                    MaterialCode = ma.MaterialCode,
                    MaterialName = ma.MaterialName,
                    SellPrice = ma.SellPrice,
                    UnitName = ma.UnitName,
                    Quanlity = nQuantity
                });
            }
            else
                m.Quanlity += nQuantity;

            ListView_Print.ItemsSource = null;
            ListView_Print.ItemsSource = listMaterial4Print;

            // Clears and refocuses the material selector after each add so the next product can be
            // entered at once.
            ThreadHelper.Runner.RunInMainThread(
                () =>
                {
                    MaterialControl_Barcode.Clear();
                    ControlQueueHelper.Focus(MaterialControl_Barcode);
                }
            );
            return;
        }
        private void SetupKeyEnter()
        {
            // The same focus helper setup as the other view: barcode control first, then the
            // quantity box.
            new ControlQueueHelper(() => MaterialControl_Barcode.IsValid, new UIElement[] { MaterialControl_Barcode, TextBox_Quantity });

        }
    }
}
