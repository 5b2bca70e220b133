/*
 * Bindable connection settings for two endpoints, Vx and SavVi, each with a host, port, user and
 * password. Every setter goes through SetProperty, which stores the value and raises
 * PropertyChanged only when it differs from the current one. The copy constructor duplicates all
 * eight values into a new instance.
 */
using Prism.Mvvm;

namespace IxdeNor.Types
{
    public class SettingsInfo : BindableBase
    {
        private string _vxHost;
        public string VxHost
        {
            get => _vxHost;
            // Every string setter, passwords included, trims before storing: " host " is stored as
            // "host", whitespace-only becomes empty, and null stays null. The comparison in
            // SetProperty uses the trimmed value, so setting " host" when "host" is stored raises
            // no change.
            set => SetProperty(ref _vxHost, value?.Trim());
        }

        private ushort _vxPort;
        /// <summary>
        /// ushort limits the port to 0–65535; zero is the default until set.
        /// </summary>
        public ushort VxPort
        {
            get => _vxPort;
            set => SetProperty(ref _vxPort, value);
        }

        private string _vxUser;
        public string VxUser
        {
            get => _vxUser;
            set => SetProperty(ref _vxUser, value?.Trim());
        }

        private string _vxPassword;
        public string VxPassword
        {
            get => _vxPassword;
            set => SetProperty(ref _vxPassword, value?.Trim());
        }

        private string _savViHost;
        public string SavViHost
        {
            get => _savViHost;
            set => SetProperty(ref _savViHost, value?.Trim());
        }

        private ushort _savViPort;
        public ushort SavViPort
        {
            get => _savViPort;
            set => SetProperty(ref _savViPort, value);
        }

        private string _savViUser;
        public string SavViUser
        {
            get => _savViUser;
            set => SetProperty(ref _savViUser, value?.Trim());
        }

        private string _savViPassword;
        public string SavViPassword
        {
            get => _savViPassword;
            set => SetProperty(ref _savViPassword, value?.Trim());
        }

        public SettingsInfo()
        {
        }

        /// <summary>
        /// Copies through the setters, so values are trimmed again and change notifications fire on
        /// the new instance. A null argument throws NullReferenceException.
        /// </summary>
        public SettingsInfo(SettingsInfo other)
        {
            VxHost = other.VxHost;
            VxPort = other.VxPort;
            VxUser = other.VxUser;
            VxPassword = other.VxPassword;

            SavViHost = other.SavViHost;
            SavViPort = other.SavViPort;
            SavViUser = other.SavViUser;
            SavViPassword = other.SavViPassword;
        }
    }
}
