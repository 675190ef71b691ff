/*
 * Gives screens the logged-in user's ID through a small session object built from loginInfo.
 */
namespace K_ESCOMPASS_CLIENT
{
    public partial class App
    {
        /// <summary>
        /// 開いている作業の情報（ログインした利用者）
        /// </summary>
        public ProjectSession Project
        {
            // A new session is built on every read, so a change made to it is lost on the next
            // read. With no login, UserID is null.
            get { return new ProjectSession(this.loginInfo == null ? null : this.loginInfo.userId); }
        }

        /// <summary>
        /// 開いている作業の情報
        /// </summary>
        public class ProjectSession
        {
            public ProjectSession(string userId)
            {
                this.Login = new LoginUser { UserID = userId };
            }

            /// <summary>ログインした利用者</summary>
            public LoginUser Login { get; }

            /// <summary>ログインした利用者</summary>
            public class LoginUser
            {
                /// <summary>利用者ID</summary>
                public string UserID { get; set; }
            }
        }
    }
}
