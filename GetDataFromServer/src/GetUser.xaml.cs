/*
 * Copies login users from the server into the local store when the window loads, and lists one
 * line per user in ListBox_GetUserInfo. The list is read on the UI thread while
 * DataConfigurations.SQLServerAddress points at the configured server. The address is then
 * cleared, and a background task checks and inserts each user, posting messages back to the UI
 * thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DBMLHelper;
using SuperMarkNetworkShared.Data;
using WelviNix;
using SuperMarkNetworkShared;
using CloneHelper;
using ThreadHelper;

namespace GetDataFromServer
{
    /// <summary>
    /// Interaction logic for GetUser.xaml
    /// </summary>
    public partial class GetUser : Window
    {
        public GetUser()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(GetUser_Loaded);

        }

        void GetUser_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The address is switched only around this read and cleared before the background
                // work starts, so the per-user lookups and inserts below run with the cleared
                // address.
                DataConfigurations.SQLServerAddress = ServerConfigInfo.ServerConfig.Instance.connectionString;
                var loginUserLists = DataContextHelper.GetGenericEntities<LoginUserList>();
                DataConfigurations.SQLServerAddress = string.Empty;

                Runner.RunInBackground(() =>
                {
                    try
                    {
                        foreach (var l in loginUserLists)
                        {
                            // Users are matched by LoginId only; an existing row is reported and
                            // left as it is, never updated.
                            var lu = DataContextHelper.GetGenericEntity<LoginUserList>(u => u.LoginId == l.LoginId);
                            if (lu != null)
                            {
                                // ListBox items belong to the UI thread in WPF, so every list
                                // change goes through RunInMainThread. Each add also scrolls the
                                // newest line into view.
                                Runner.RunInMainThread(() =>
                                {

                                    ListBox_GetUserInfo.Items.Add(string.Format("Người dùng {0} đã tồn tại", l.UserName));
                                    ListBox_GetUserInfo.ScrollIntoView(this.ListBox_GetUserInfo.Items[this.ListBox_GetUserInfo.Items.Count - 1]);

                                });
                            }
                            else
                            {
                                var insert = DataContextHelper.InsertGenericEntity<LoginUserList>(l, true);
                                Runner.RunInMainThread(() =>
                                {
                                    if (insert)
                                    {
                                        ListBox_GetUserInfo.Items.Add(string.Format("Thêm mới người dùng {0} thành công", l.UserName));
                                        ListBox_GetUserInfo.ScrollIntoView(this.ListBox_GetUserInfo.Items[this.ListBox_GetUserInfo.Items.Count - 1]);
                                    }
                                    else
                                    {
                                        ListBox_GetUserInfo.Items.Add(string.Format("Thêm mới người dùng {0} thất bại", l.UserName));
                                        ListBox_GetUserInfo.ScrollIntoView(this.ListBox_GetUserInfo.Items[this.ListBox_GetUserInfo.Items.Count - 1]);
                                    }
                                });
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // This catch handles failures inside the background loop, which runs after
                        // the outer try has finished and so cannot reach it; the outer catch
                        // covers only the server read.
                        GetDataFromServerEngineNotifier.SetStatusError(ex.Message);
                    }
                });
            }
            catch (Exception ex)
            {
                GetDataFromServerEngineNotifier.SetStatusError(ex.Message);
            }
        }
    }
}
