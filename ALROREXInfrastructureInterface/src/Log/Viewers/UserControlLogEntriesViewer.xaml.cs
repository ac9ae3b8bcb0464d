/*
 * A WPF control that shows the entries of a LogViewerSourceBase either as a flat ListView or as a
 * TreeView, and lets the user pick, create, delete, edit and save the viewer filter profiles kept
 * in LogManager.Instance.FilterSettings.ViewerIndexes. BindLogViewer has to run first, because
 * almost every handler dereferences the viewer field it sets. Profile work happens in three
 * popups: a quick profile list, an advanced editor with one row per category, and a small edit
 * popup for a single row. Each row is a LogViewerProfileFilterManagerDataItem that wraps a profile
 * plus a category name and raises PropertyChanged for its bound display properties. Category rows
 * also re-notify whenever the default row changes.
 */
using System;
using System.Collections.Generic;

using System.Collections.ObjectModel;
using System.Collections;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Linq;
using System.ComponentModel;

namespace ALROREX.Infrastructure.Interface.Log.Viewers{
    /// <summary>
    /// Interaction logic for UserControlLogEntriesViewer.xaml
    /// </summary>
	internal partial class UserControlLogEntriesViewer:UserControl{
		/// <summary>
		/// Counter that is non-zero while code, not the user, checks a display-mode radio button;
		/// RadioButtonDisplayMode_Checked ignores events while it is above zero.
		/// </summary>
		private int nInternal=0;
		/// <summary>
		/// Set by BindLogViewer; stays null until then.
		/// </summary>
		private LogViewerSourceBase viewer=null;
		/// <summary>
		/// The Entries collection currently watched for autoscroll, kept so its handler can be
		/// detached when viewer.Entries becomes a different instance.
		/// </summary>
		private ObservableCollection<LogEntryViewItem>  LastBoundEntries=null;

		public UserControlLogEntriesViewer(){
			InitializeComponent();

			// A fresh Guid gives these two buttons a group of their own, so several instances of
			// this control do not uncheck each other's mode buttons.
			RadioButtonFlatMode.GroupName=RadioButtonHierchicalMode.GroupName=Guid.NewGuid().ToString();

			InitComboBox();

			// Reset hyperlinks inside the profile rows bubble their Click up to the ListView, so
			// one handler serves all of them and reads the link from e.OriginalSource.
			ListView_ProfileSettings.AddHandler(Hyperlink.ClickEvent,new RoutedEventHandler(HyperlinkReset_Click));
		}

		//others
		private void InitComboBox(){
			// Priorities are listed in the reverse of their declaration order.
			ComboBoxMinPriority.ItemsSource=((LogEntryPriority[])Enum.GetValues(typeof(LogEntryPriority))).Reverse();
		}

		public void BindLogViewer(LogViewerSourceBase viewer){ 
			this.viewer=viewer;
			bool bIsHierachical=viewer.Profile.Hierachical;
			RunProfile.Text=viewer.Profile.ProfileName;
			
			// Raised around the programmatic check so the Checked handler neither writes the mode
			// back to the profile nor triggers a refresh.
			nInternal++;
				(bIsHierachical?RadioButtonHierchicalMode:RadioButtonFlatMode).IsChecked=true; 
			nInternal--;

			// Autoscroll is not subscribed here; that only starts once RefreshEntries runs.
			var ctrlShown=(bIsHierachical?(ItemsControl)TreeViewLog:ListViewLog);
			ctrlShown.ItemsSource=viewer.Entries; 

			ctrlShown.Visibility=Visibility.Visible;
		}


		/// <summary>
		/// display mode, flat view or hierchical view
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RadioButtonDisplayMode_Checked(object sender, RoutedEventArgs e) {                              
			// Both mode buttons share this handler, and Checked fires only for the button that
			// became checked, so sender tells which mode was chosen.
			if(nInternal==0){
				bool bChecked=sender==RadioButtonHierchicalMode;                
				viewer.Profile.Hierachical=bChecked;
                RefreshEntries(bChecked);                
			}
		}

        private void RefreshEntries(bool bHierachical) {        
            var ctrlHiden=bHierachical?ListViewLog:(ItemsControl)TreeViewLog;
            var ctrlShown=bHierachical?(ItemsControl)TreeViewLog:ListViewLog;

            // The hidden control is unbound so it stops tracking the collection while collapsed.
            ctrlHiden.ItemsSource=null;
            ctrlHiden.Visibility=Visibility.Collapsed;

            // The source is cleared before RefreshSource so the shown control does not follow the
            // rebuild, and it is then rebound to Entries, which may be a new instance.
            ctrlShown.ItemsSource=null;
            viewer.RefreshSource();
            ctrlShown.ItemsSource=viewer.Entries; 

            ctrlShown.Visibility=Visibility.Visible;

            // Watch for autoscroll
            if(LastBoundEntries!=viewer.Entries){
                if(LastBoundEntries!=null)LastBoundEntries.CollectionChanged-=Entries_CollectionChanged;
                viewer.Entries.CollectionChanged+=Entries_CollectionChanged;
                LastBoundEntries=viewer.Entries;
            }

             }

        // If flat mode, autoscroll when new entires are added
        void Entries_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            // Only additions in flat mode scroll the view; the tree view is never scrolled here.
            if(e.Action==NotifyCollectionChangedAction.Add && !viewer.Profile.Hierachical){
                // If the selected row sits just before the insertion point, e.g. SelectedIndex 4
                // and NewStartingIndex 5, the selection is dropped and the view follows the new
                // entry. With nothing selected (-1) it just scrolls. Any other selection is left
                // alone so the user keeps their place.
                if(ListViewLog.SelectedIndex+1==e.NewStartingIndex){
                    ListViewLog.SelectedItem=null;       //de-select
                    // Only the first of the added items is brought into view.
                    ListViewLog.ScrollIntoView(e.NewItems[0]);
                }else if(ListViewLog.SelectedIndex==-1)            
                    ListViewLog.ScrollIntoView(e.NewItems[0]);
            }
        }


        /// <summary>
        /// Rebinds only when Entries is a different instance than the one bound; an unchanged
        /// collection updates the control through its own change notifications.
        /// </summary>
        private void QuickRefresh() {
            var ctrlShown=viewer.Profile.Hierachical?(ItemsControl)TreeViewLog:ListViewLog;
            var newSource=viewer.Entries;
            if(ctrlShown.ItemsSource!=newSource)ctrlShown.ItemsSource=newSource;
        }
        private void HyperlinkRefresh_Click(object sender, RoutedEventArgs e) {
            viewer.RefreshSource();
            QuickRefresh();
        }
        private void HyperlinkClear_Click(object sender, RoutedEventArgs e) {
            viewer.ClearSource();
            QuickRefresh();
        }

        #region profile selection
        /// <summary>
        /// Profile names sorted with the default string comparer.
        /// </summary>
        private string[] GetProfileNames() {
            return LogManager.Instance.FilterSettings.ViewerIndexes.Keys.OrderBy(s=>s).ToArray();            
        }

        private void LoadProfile(string sSelectedProfile) {
            RunProfile.Text=sSelectedProfile;

            // A name missing from the dictionary throws KeyNotFoundException; the viewer gets the
            // result of Clone, not the stored entry.
            LogFilterViewerProfile profile=LogManager.Instance.FilterSettings.ViewerIndexes[sSelectedProfile].Clone();
            viewer.Profile=profile;
            (profile.Hierachical?RadioButtonHierchicalMode:RadioButtonFlatMode).IsChecked=true;
            RefreshEntries(profile.Hierachical);
        }

        private void HyperlinkProfile_Click(object sender, RoutedEventArgs e) {
            string [] profileNames=GetProfileNames();
            // With no profiles at all, the advanced popup opens instead so a first one can be
            // created.
            if(profileNames.Any()){
                ListBox_Profiles.ItemsSource=null;
                ListBox_Profiles.ItemsSource=profileNames;

                string sCurrentProfileName=viewer.Profile.ProfileName;
                // The current profile is preselected only if its name still exists in the
                // settings.
                ListBox_Profiles.SelectedValue=LogManager.Instance.FilterSettings.ViewerIndexes.ContainsKey(sCurrentProfileName)?sCurrentProfileName:null;

                PopupProfiles.IsOpen=true;
            }else ShowProfileAdvanced();
        }
        private void ListBox_Profiles_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            Button_LoadProfile.IsEnabled=ListBox_Profiles.SelectedItem!=null;
        }
        

        // from popup
        private void HyperlinkLoadProfile_Click(object sender, RoutedEventArgs e) {                        
            // The hyperlink's Tag carries the profile name.
            LoadProfile((string) ((Hyperlink)sender).Tag);
            PopupProfiles.IsOpen=false;
        }
        // from popup
        private void ButtonProfile_Click(object sender, RoutedEventArgs e) {
            // One handler serves the popup's buttons; any other sender just closes the popup.
            if(sender==Button_LoadProfile){
                LoadProfile((string)ListBox_Profiles.SelectedValue);
                PopupProfiles.IsOpen=false;
            }else if(sender==Button_ProfileAdvanced){
                 // show advanced
                PopupProfiles.IsOpen=false;
                ShowProfileAdvanced();
            }else PopupProfiles.IsOpen=false;                    
        }

        private void ShowProfileAdvanced() {
            ReBindAdvancedProfileList();            

            // selct current profile
            string sCurrentProfileName=viewer.Profile.ProfileName;
            ListBox_AdvancedProfiles.SelectedValue=LogManager.Instance.FilterSettings.ViewerIndexes.ContainsKey(sCurrentProfileName)?sCurrentProfileName:null;

            // a default name for new profiles
            var vi=LogManager.Instance.FilterSettings.ViewerIndexes;
            // "Default" is suggested only when no profile exists; a new profile with that name
            // gets CreateProfile_Default below.
            TextBoxNewProfileName.Text=(vi.Any()?"":"Default");

            PopupProfileAdvaned.IsOpen=true;
        }

        private void ListBox_AdvancedProfiles_SelectionChanged(object sender, SelectionChangedEventArgs e) {            
            bool bEnabled=ListBox_AdvancedProfiles.SelectedItem!=null;
            CheckBoxProfileHierachical.IsEnabled=bEnabled;
            Button_AdvancedDelete.IsEnabled=bEnabled;            
            Button_AdvancedUse.IsEnabled=bEnabled;

            // The editor rows are rebuilt on every selection change.
            ShowProfileEditor();         
        }


        private void ShowProfileEditor() {
            string sProfileName=(string)ListBox_AdvancedProfiles.SelectedItem;
            // No selection, e.g. after a delete, empties the editor.
            if(sProfileName==null){ // clear
                ListView_ProfileSettings.ItemsSource=null;
                CheckBoxProfileHierachical.IsEnabled=false;       
            }else{
                LogFilterViewerProfile profile=LogManager.Instance.FilterSettings.ViewerIndexes[sProfileName];

                // Rows cover the viewer's categories plus any the profile already configures,
                // minus "", which is reserved for the default row. Viewer {"Net","Db"} with
                // profile keys {"","Db","Ui"} gives rows Default, Db, Net, Ui.
                IEnumerable<string>currCategories=viewer.GetCategories().Union(profile.Indexes.Keys).Except(new[]{""});
                string[] arrsCategories=currCategories.OrderBy(s=>s).ToArray();

                List<LogViewerProfileFilterManagerDataItem> listItems=new List<LogViewerProfileFilterManagerDataItem>();

                // The default row always comes first and uses the empty category name.
                LogViewerProfileFilterManagerDataItem itemDefault=new LogViewerProfileFilterManagerDataItem(profile,"");   
                listItems.Add(itemDefault);

                foreach(var sCategory in arrsCategories){
                    var itemCategory=new LogViewerProfileFilterManagerDataItem(profile,sCategory);
                    // Each category row re-raises its own notifications whenever the default row
                    // raises PropertyChanged, so its bound text is recomputed.
                    itemCategory.InheritEvent(itemDefault);
                    listItems.Add(itemCategory);
                }

                CheckBoxProfileHierachical.IsChecked=profile.Hierachical;
                CheckBoxProfileHierachical.IsEnabled=true;

                ListView_ProfileSettings.ItemsSource=listItems;                
            }
        }
        
        private void TextBoxNewProfileName_TextChanged(object sender, TextChangedEventArgs e) {
            string sProfileName=TextBoxNewProfileName.Text;
            // Enabled only for a non-empty name not yet in use, which keeps the dictionary Add
            // below from throwing on a duplicate key.
            Button_AdvancedNew.IsEnabled=!string.IsNullOrEmpty(sProfileName) && !LogManager.Instance.FilterSettings.ViewerIndexes.ContainsKey(sProfileName);
        }

        // adv profiles
        private void Button_Advanced_Click(object sender, RoutedEventArgs e) {
            Dictionary<string,LogFilterViewerProfile> dictViewerIndexes=LogManager.Instance.FilterSettings.ViewerIndexes;            

            if(sender==Button_AdvancedNew){
                // add
                string sProfileName=TextBoxNewProfileName.Text;
                // The name is compared with "Default" ignoring case.
                var profile=string.Compare(sProfileName,"Default",true)==0?LogFilterViewerProfile.CreateProfile_Default():new LogFilterViewerProfile{ProfileName=sProfileName};
                dictViewerIndexes.Add(sProfileName,profile);

                ReBindAdvancedProfileList();
                // Selecting the new name raises SelectionChanged, which opens it in the editor.
                ListBox_AdvancedProfiles.SelectedItem=sProfileName;
                Button_AdvancedNew.IsEnabled=false;
            }else if(sender==Button_AdvancedDelete){
                string sProfileName=(string)ListBox_AdvancedProfiles.SelectedItem;
                // New, delete and edit change only the in-memory settings until Save is pressed.
                dictViewerIndexes.Remove(sProfileName);                
                ReBindAdvancedProfileList();
                ListBox_AdvancedProfiles.SelectedItem=null;
            }else if(sender==Button_AdvancedSave){
                bool bOk=LogManager.Instance.FilterSettings.SaveSettings();                      
                
                PopupProfileAdvaned.IsOpen=false;

                // On a failed save the popup is reopened after the message so the unsaved edits
                // stay reachable.
                if(!bOk){
                    MessageBox.Show("Error saving viewer profiles' settings","ALROREX",MessageBoxButton.OK,MessageBoxImage.Error);
                    PopupProfileAdvaned.IsOpen=true;
                }
             }else if(sender==Button_AdvancedUse){
                string sProfileName=(string)ListBox_AdvancedProfiles.SelectedItem;
                // Use loads the selected profile into the viewer but leaves the advanced popup
                // open.
                LoadProfile(sProfileName);                
             }else PopupProfileAdvaned.IsOpen=false;                    
        }
        private void ReBindAdvancedProfileList() {
            // Cleared first so the list box drops its old items and selection before the fresh
            // array is bound.
            ListBox_AdvancedProfiles.ItemsSource=null;
            ListBox_AdvancedProfiles.ItemsSource=GetProfileNames();
        }

        #endregion 


        #region ReSet and Modify events
        private void HyperlinkReset_Click(object sender, RoutedEventArgs e) {
            // The handler is registered on the ListView, so sender is the ListView; the clicked
            // link is the original source.
            var hyperlink=e.OriginalSource as Hyperlink;
            if(hyperlink==null)return;            

            object oTag=hyperlink.Tag;
            // A link without a Tag is the reset-all link; row links carry their data item as Tag.
            if(oTag==null){ // all
                var list=(List<LogViewerProfileFilterManagerDataItem>)ListView_ProfileSettings.ItemsSource;
                if(list!=null){
                    foreach(var item in list)item.Reset();
                }
            }else{

                var item=oTag as LogViewerProfileFilterManagerDataItem;
                if(item!=null){
                    item.Reset();          
                }
            }
        }

        private void HyperlinkModify_Click(object sender, RoutedEventArgs e) {
            // Marking it handled stops this click from also bubbling to the ListView's reset
            // handler, which ignores handled events.
            e.Handled=true;                        
            TextBlockMinUserPriorityError.Visibility=Visibility.Hidden;

            var hyperlink=(Hyperlink)e.OriginalSource;            

            // Keeps the advanced popup open while focus moves into the edit popup; it is set back
            // to false on OK, on Cancel and when the edit popup closes.
            PopupProfileAdvaned.StaysOpen=true;

            PopupEdit.PlacementTarget=(UIElement) hyperlink.Parent;            
            PopupEdit.IsOpen=true;

            var item=(LogViewerProfileFilterManagerDataItem)hyperlink.Tag;
            PopupEdit.DataContext=item;
                        
            var profileItem=item.GetItem();
            // When the row has no settings, the form starts enabled, at Warning, with user
            // priority 0.
            CheckBoxEnabled.IsChecked=(profileItem!=null && profileItem.Enabled.HasValue)?profileItem.Enabled.Value:true;            
            ComboBoxMinPriority.SelectedItem=(profileItem!=null)?profileItem.MinPriority:LogEntryPriority.Warning;
            TextBoxMinUserPirority.Text=((profileItem!=null)?profileItem.MinUserPriority:0).ToString();
        }

        private void ButtonUpdate_Click(object sender, RoutedEventArgs e)
        {
            if(sender==ButtonOK)
            {
                int nMinUserPriority;
                // A non-integer value shows the error text and keeps the edit popup open.
                if(!int.TryParse(TextBoxMinUserPirority.Text,out nMinUserPriority))
                {
                    TextBlockMinUserPriorityError.Visibility=Visibility.Visible;
                    TextBoxMinUserPirority.Focus();
                    return;
                }
                var item=(LogViewerProfileFilterManagerDataItem)PopupEdit.DataContext;
                // Set writes into the profile and notifies the row, and through InheritEvent also
                // the category rows if this is the default row.
                item.Set(CheckBoxEnabled.IsChecked.Value,(LogEntryPriority)ComboBoxMinPriority.SelectedValue,nMinUserPriority);
            }

            PopupEdit.IsOpen=false;
            PopupProfileAdvaned.StaysOpen=false;
        }

		private void CheckBoxProfileHierachical_Changed(object sender, RoutedEventArgs e) {
			var sName=(string)ListBox_AdvancedProfiles.SelectedItem;
			// The checkbox writes straight into the stored profile, not into the viewer's copy.
			var profile=LogManager.Instance.FilterSettings.ViewerIndexes[sName];
			profile.Hierachical=CheckBoxProfileHierachical.IsChecked.Value;
		}


        private void PopupEdit_Closed(object sender, EventArgs e) {
            // Also covers the edit popup closing on its own, e.g. by losing focus.
            PopupProfileAdvaned.StaysOpen=false;
        }

        #endregion 

        //other
        public void EnableRefreshButton() {
            TextBlockRefresh.Visibility=Visibility.Visible;
        }
    }

    /// <summary>
    /// Row model for the profile editor: a profile paired with one category name, where "" stands
    /// for the default category.
    /// </summary>
    internal class LogViewerProfileFilterManagerDataItem:INotifyPropertyChanged{
        public event PropertyChangedEventHandler PropertyChanged;

        public readonly LogFilterViewerProfile profile;
        public readonly string sCategory;

        public LogViewerProfileFilterManagerDataItem(LogFilterViewerProfile profile,string sCategory){
            this.profile=profile;
            this.sCategory=sCategory;            
        }

		/// <summary>
		/// A row counts as defined only when its own entry exists with Enabled set; Get with false
		/// does not fall back the way GetItem's call does.
		/// </summary>
		private bool IsDefined() {
			var profileItem=profile.Get(sCategory,false);
			return profileItem!=null && profileItem.Enabled.HasValue;
		}

        public LogFilterViewerProfileItem GetItem(){             
            return profile.Get(sCategory,true);
        }


        //------------ dependies
        private static readonly string[]arrsAllNotifyProperties=new[]{"Info","ResetVisibility","TextColor"};
        
        public string Info{
            get{
                var item=GetItem();
				// A missing entry, an unset Enabled or Enabled false all show as Disabled.
				if(item==null || !item.Enabled.HasValue || !item.Enabled.Value)return "Disabled";
				// For example, Warning with user priority 0 renders as "Warning+, 0+".
				return String.Format("{0}+, {1}+",item.MinPriority,item.MinUserPriority);
				
            }
        }
        public string CategoryName{
            get{
                return sCategory==""?"<Default Category>":sCategory;
            }
        }
        
        public Visibility ResetVisibility{
            get{
                return IsDefined()?Visibility.Visible:Visibility.Collapsed;
            }
        }
        public Brush TextColor {
            get{
                return IsDefined()?Brushes.Black:Brushes.LightGray;
            }
        }		

        // actions
        public void Reset(){
            var profileItem=profile.Get(sCategory,false);            
            // Only a defined row is reset, so a reset on an undefined row raises no notifications.
            if(profileItem!=null && profileItem.Enabled.HasValue){
                // Clearing Enabled to null turns the row back into an undefined one, which hides
                // its reset link and greys its text.
                profileItem.Enabled=null;                
                NotifyChanges();
            }
        }
         
        public void InheritEvent(LogViewerProfileFilterManagerDataItem itemParent){
            // The lambda keeps this row reachable from the parent's event for as long as the
            // parent lives.
            itemParent.PropertyChanged+=(sender,e)=>NotifyChanges();
        }

        // audoamtic notifies
        private void NotifyChanges(){
            foreach(var sPropertyName in arrsAllNotifyProperties)NotifyChanges(sPropertyName);
        }

        public void NotifyChanges(string sPropertyName) {
            // The delegate is copied first so an unsubscribe between the null check and the call
            // cannot cause a null invocation.
            var eph=PropertyChanged;
            if(eph!=null)eph(this,new PropertyChangedEventArgs(sPropertyName));
        }

        // update
        public void Set(bool bEnabled, LogEntryPriority nMinPriority, int nMinUserPriority) {
            profile.Set(sCategory,bEnabled,nMinPriority,nMinUserPriority);
            NotifyChanges();
        }
    }
}
