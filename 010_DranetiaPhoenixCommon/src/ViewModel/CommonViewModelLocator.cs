using System;
using CommonServiceLocator;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.ViewModel
{
    /// <summary>
    /// Looks services up in the application's service locator (CommonServiceLocator).
    /// </summary>
    public static class CommonViewModelLocator
    {
        /// <summary>
        /// The registered instance of T, or null when no locator is set or T is not registered.
        /// </summary>
        public static T TryResolve<T>() where T : class
        {
            if (!ServiceLocator.IsLocationProviderSet)
            {
                return null;
            }

            try
            {
                return ServiceLocator.Current.GetInstance<T>();
            }
            catch (ActivationException ex)
            {
                Log.DebugException(ex);
                return null;
            }
        }
    }
}
