/*
 * Base for logging in to a Serenity system. Subclasses supply the login, authentication,
 * password-change step and the way failures are shown; the base turns a login exception into
 * either a password change followed by a fresh authentication, or a failure dialog. The scheduler
 * factory given at construction is shared with subclasses and with the change-password view model.
 */
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Phoenix.Common.Resources;
using Dranetia.Phoenix.Common.Threading;
using Dranetia.Phoenix.Shared.Dialogs;
using Dranetia.Serenity.Exceptions;
using System.Threading.Tasks;
using System.Windows;

namespace Dranetia.Phoenix.Shared.Util
{
    public abstract class LoginInitializerBase
    {
        private readonly ISchedulerFactory _schedulerFactory;

        protected ISchedulerFactory schedulerFactory { get { return _schedulerFactory; } }

        public abstract Task<bool> LoginAndInitialize(SystemModel systemModel);

        protected abstract Task<bool> PerformChangePassword(ChangePasswordWindowViewModel changePasswordViewModel, SystemModel systemModel);

        protected abstract Task<bool> Authenticate(SystemModel systemModel);

        protected abstract void ShowFailedMessage(string errorMessage, string title);

        public LoginInitializerBase(ISchedulerFactory schedulerFactory)
        {
            _schedulerFactory = schedulerFactory;
        }

        protected void ShowLoginFailedMessage(string errorMessage)
        {
            ShowFailedMessage(errorMessage, PhoenixStrings.LoginFailedTitle);
        }

        /// <summary>
        /// Virtual so subclasses can supply another view model; the default passes the server
        /// error, user name and display name.
        /// </summary>
        protected virtual ChangePasswordWindowViewModel GetChangePasswordWindowViewModel(SerenityException serenityException, SystemModel systemModel)
        {
            var cp = new ChangePasswordWindowViewModel(_schedulerFactory,
                serenityException.SerenityError, systemModel.Username, systemModel.SystemListDisplayName);
            return cp;
        }

        /// <summary>
        /// A null exception shows the generic communication error; an expired password never shows
        /// the failure dialog and, if the server allows a change and PerformChangePassword returns
        /// true, returns the result of re-authenticating; an expired password that cannot be
        /// changed, or whose change is not completed, returns false silently; any other error shows
        /// its description.
        /// </summary>
        protected async Task<bool> HandleLoginException(SerenityException serenityException, SystemModel systemModel)
        {
            bool showLoginFailedDialog = true;

            if (serenityException != null)
            {
                Log.DebugException(serenityException);

                if (serenityException.IsPasswordExpired)
                {
                    showLoginFailedDialog = false; // disable the Login Failed dialog

                    if (serenityException.SerenityError?.CanChangePassword == true) // The server will specify whether a user can change expired password
                    {
                        var changePasswordViewModel = GetChangePasswordWindowViewModel(serenityException, systemModel);

                        if (await PerformChangePassword(changePasswordViewModel, systemModel))
                        {
                            // The new password is stored on the model before authenticating, so
                            // Authenticate uses it and the model keeps it afterwards.
                            systemModel.Password = changePasswordViewModel.NewPassword;
                            return await Authenticate(systemModel);
                        }
                    }
                }

                Log.DebugFormat1("Login failed, SerenityCode: {0}", serenityException.Code);
            }

            // Display any unhandled error message to user
            var errorMessage = serenityException?.GetDescription() ?? PhoenixStrings.SerenityCommunicationErrorMessage;
            if (showLoginFailedDialog)
            {
                ShowLoginFailedMessage(errorMessage);
            }

            return false;
        }
    }
}
