/*
 * Login window that authenticates a user, stores the user in SharedData.CurrentUser and then fades
 * itself out. The login command is enabled only while both fields are non-empty. Running it either
 * matches a fixed master account or looks up a LoginUserListInfo whose stored password equals the
 * typed text or its MD5 hash. On clients it also records one SignIn row per user per day. Closing
 * goes through a 500 ms opacity animation; when opacity reaches zero the window closes, and it
 * also closes the main window if the exit button started the fade.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using AnimationHelper;
using DBMLHelper;
using MultiLangHelper;
using SuperMartConfig;
using WelviNix;
using SuperMartSecurity;
using SuperMartShared.Constants;
using SuperMartShared.SharedData;
using Utilities.CommandBinding;
using Viewer;

namespace ValteRo {
	/// <summary>
	/// Interaction logic for UserLogin.xaml
	/// </summary>
	public partial class UserLogin : Window {
		/// <summary>
		/// Optional static hook that is invoked with each new instance right after
		/// InitializeComponent and before the Loaded handler is attached.
		/// </summary>
		public static Action<UserLogin> LoadUserLogin;
		private bool Isload = false;
		/// <summary>
		/// Set only by the exit button; it makes OpacityChanged also close the window that was
		/// passed to the constructor.
		/// </summary>
		private bool LoginFail = false;
		private readonly Window winmain;

		public UserLogin(Window winmain) {
			this.winmain = winmain;
			InitializeComponent();
			if (LoadUserLogin != null) {
				LoadUserLogin.Invoke(this);
			}			
			Loaded -= UserLogin_Loaded;
			Loaded += UserLogin_Loaded;
		}

		private void UserLogin_Loaded(object sender, RoutedEventArgs e) {
			if (Isload) {
				return;
			}
			this.Isload = true;
			CommandBindingHelper.AssignCondition(this, Button_Login, ExecutedCommand_Login, CanExecuteCommand_Login);
			TextBox_UserName.Focus();
			LangHelper.LangChanged -= LangHelper_LangChanged;
			LangHelper.LangChanged += LangHelper_LangChanged;
		}

		private void LangHelper_LangChanged(object sender, LangHelper.LangEventArgs e) {
			LangHelper.ChangeLang(this);
		}

		private void Button_Exit_Click(object sender, RoutedEventArgs e) {
			this.LoginFail = true;
			CloseForm();
		}

		private void CloseForm() {
			// The descriptor reports every opacity change during the fade, and OpacityChanged acts
			// only when the value reaches exactly 0.
			var dpd = DependencyPropertyDescriptor.FromProperty(OpacityProperty, typeof(Window));
			dpd.AddValueChanged(this, OpacityChanged);
			var animate = AnimationHelper.AnimationHelper.GetDoubleAnimation(1, 0, 500, 0);
			this.BeginAnimation(OpacityProperty, animate);
		}

		private void OpacityChanged(object sender, EventArgs e) {
			if (this.Opacity == 0) {
				this.Close();
				if (LoginFail) {
					winmain.Close();
				}
			}
		}

		public void ExecutedCommand_Login(object sender, ExecutedRoutedEventArgs e) {
			if (TextBox_UserName.Text == "masteruser" && PasswordBox_Password.Password == "<MASTER_PASSWORD>") {
				SharedData.CurrentUser = new LoginUserListInfo {
					UserName = TextBox_UserName.Text,
					Password = PasswordBox_Password.Password,
					RuleId = RuleUserHelper.RuleUser_FullPower.RuleId
				};
				CloseForm();
			} else {
				var user = new LoginUserListInfo();
				string sHash = MD5Hash.getMd5Hash(PasswordBox_Password.Password);
				// Matching either the raw password or its MD5 hash accepts rows stored in either
				// form; a null result means no user matched.
				user = DataContextHelper.GetGenericEntity<LoginUserListInfo>(
					a => a.UserName == TextBox_UserName.Text && (a.Password == PasswordBox_Password.Password || a.Password == sHash));

				if (user == null) {
					MessageBoxHelper.ShowMessageBox("UserName or Password is not correct");
					return;
				}
				SharedData.CurrentUser = user;
				if (Config.Instance.IsClient) {
					try {
						// Compares only the date part, so a sign-in at 08:00 and another at 17:00
						// on the same day produce a single row.
						SignInInfo s = DataContextHelper.GetGenericEntity<SignInInfo>(a => a.UserName == user.UserName && a.Date.Date == DateTime.Now.Date);
						if (s == null) {
							DataContextHelper.InsertGenericEntity<SignIn>(new SignIn { UserName = user.UserName, Date = DateTime.Now });
						}
					} catch (Exception error) {
						MessageBox.Show("Có vấn đề khi lưu log người dùng, xin liên hệ admin.\n" + error.Message);
					}
				}
				CloseForm();
			}
		}

		public void CanExecuteCommand_Login(object sender, CanExecuteRoutedEventArgs e) {
			e.OnCanExecute_SyncButtonVisibility(true, (!string.IsNullOrEmpty(TextBox_UserName.Text) && !string.IsNullOrEmpty(PasswordBox_Password.Password)));
		}
	}
}
