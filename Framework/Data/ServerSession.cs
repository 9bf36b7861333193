using System;
using Brarovo.BackServer;
using Brarovo.Framework.Common;

namespace Brarovo.Data
{
    /// <summary>
    /// The signed-in user's session with the back-office server.
    /// </summary>
    public class ServerSession
    {
        private User currentUser;

        public static ServerSession CurrentSession { get; } = new ServerSession();

        /// <summary>
        /// Raised after a user has signed in.
        /// </summary>
        public event EventHandler SignedIn;

        public User GetCurrentUser()
        {
            return currentUser;
        }

        /// <summary>
        /// Signs in the user of that login; throws when the server knows no such active user.
        /// </summary>
        public void SignIn(string login)
        {
            currentUser = BackServerStub.Instance.SignIn(login)
                ?? throw new BrarovoException(string.Format("The user '{0}' can't sign in.", login));
            SignedIn?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets the user's new password on the server when the old one matches.
        /// </summary>
        public bool ChangePassword(User user, string oldPassword, string newPassword)
        {
            return BackServerStub.Instance.ChangePassword(user, oldPassword, newPassword);
        }
    }
}
