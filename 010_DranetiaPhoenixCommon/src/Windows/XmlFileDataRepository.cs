using System;
using System.IO;
using Dranetia.Phoenix.Common.Constants;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Windows
{
    public class XmlFileDataRepository<T>
    {
        private readonly string _dataFileName;
        public static readonly string CommonAppDataFolder = (Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            @"Dranetia\OpsCenter"));
        private T dataObject;

        public XmlFileDataRepository(string fileName)
        {
            _dataFileName = Path.Combine(CommonAppDataFolder, fileName);
            Initialize();
        }

        protected T DataObject
        {
            get { return dataObject; }
            private set { dataObject = value; }
        }

        /// <summary>
        /// Always returns an object: a new default T when the file is missing or unreadable. T
        /// needs a public parameterless constructor.
        /// </summary>
        public T Load()
        {
            dataObject = Activator.CreateInstance<T>();

            if (!File.Exists(_dataFileName)) 
                return dataObject;

            try
            {
                dataObject = SerializationUtils.DeserializeFromFile<T>(_dataFileName);
                return dataObject;
            }
            catch (Exception e)
            {
                // A corrupt or incompatible file is only logged, and the default object from the
                // first line is returned.
                Log.DebugException(e);
            }

            return dataObject;
        }

        public void Save()
        {
            // The old file is removed first; if serializing then fails, the stored settings are
            // lost.
            File.Delete(_dataFileName);
            SerializationUtils.SerializeToFile(_dataFileName, DataObject, true);
        }

        private void Initialize()
        {
            // Loads once in the constructor, so DataObject is filled before any subclass uses it.
            DataObject = Load();
        }
    }
}
