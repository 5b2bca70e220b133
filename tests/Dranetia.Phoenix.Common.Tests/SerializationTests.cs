/*
 * Tests the JSON and DataContract serialization helpers and the XML file repositories. JSON output
 * drops null members and writes type names only when TypeNameHandling asks for them. DataContract
 * XML carries markup characters through a round trip. A repository's file keeps its last good
 * content when a save throws. WorkstationDataRepository stores its data in a folder redirected by
 * reflection and reads it back.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using Dranetia.Phoenix.Common.Serialization;
using Dranetia.Phoenix.Common.Windows;
using Dranetia.Phoenix.DataTypes.Enum;
using Newtonsoft.Json;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class SerializationTests
    {
        /// <summary>
        /// Sample carries DataContract attributes so the same type serves both the JSON and the
        /// DataContractSerializer tests; Note is left null in the JSON test to show a null member
        /// is not written at all.
        /// </summary>
        [DataContract]
        public class Sample
        {
            [DataMember] public string Name { get; set; }
            [DataMember] public int Count { get; set; }
            [DataMember] public string Note { get; set; }
        }

        [Fact]
        public void JsonRoundTripLeavesNullsOut()
        {
            var json = new Sample { Name = "camera", Count = 3 }.SerializeObjectUsingJsonConvert();

            Assert.DoesNotContain("Note", json);
            var back = json.DeserializeObjectUsingJsonConvert<Sample>();
            Assert.Equal("camera", back.Name);
            Assert.Equal(3, back.Count);
        }

        [Fact]
        public void TypeNamesAreWrittenOnlyWhenAsked()
        {
            // The variable is typed object, so the typed round trip has to recover Sample from the
            // $type entry alone: deserializing to object with TypeNameHandling.All must give a
            // Sample rather than a generic JSON object.
            object sample = new Sample { Name = "x" };

            Assert.DoesNotContain("$type", sample.SerializeObjectUsingJsonConvert());
            var typed = sample.SerializeObjectUsingJsonConvert(TypeNameHandling.All);
            Assert.IsType<Sample>(typed.DeserializeObjectUsingJsonConvert<object>(TypeNameHandling.All));
        }

        [Fact]
        public void DataContractRoundTrip()
        {
            // The '<' in the name has to be escaped in the XML and restored on reading, so the
            // round trip checks both directions of escaping.
            var xml = SerializationHelper.SerializeObjectUsingDataContractSerializer(new Sample { Name = "a<b", Count = 7 });
            var back = SerializationHelper.DeserializeObjectUsingDataContractSerializer<Sample>(xml);

            Assert.Equal("a<b", back.Name);
            Assert.Equal(7, back.Count);
        }

        /// <summary>
        /// Reading Name throws IOException while Fail is set, so a serializer fails part-way
        /// through writing the object; XmlIgnore keeps Fail itself out of the XML.
        /// </summary>
        public class Flaky
        {
            private string _name;
            [System.Xml.Serialization.XmlIgnore] public bool Fail;
            public string Name { get { if (Fail) throw new IOException("disk full"); return _name; } set { _name = value; } }
        }

        /// <summary>
        /// Data exposes the base's DataObject so the test can change the stored object between
        /// saves.
        /// </summary>
        private class FlakyRepository : XmlFileDataRepository<Flaky>
        {
            public FlakyRepository(string fileName) : base(fileName) { }
            public Flaky Data => DataObject;
        }

        [Fact]
        public void AFailedSaveKeepsTheStoredData()
        {
            // A new GUID in the file name gives each run its own file under the temp folder.
            var file = Path.Combine(Path.GetTempPath(), "phoenix-common-tests-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                var repository = new FlakyRepository(file);
                repository.Data.Name = "old";
                // The second save replaces a file that already exists, so the failing save below
                // meets a file that holds "kept".
                repository.Save();
                repository.Data.Name = "kept";
                repository.Save();

                repository.Data.Fail = true;
                Assert.ThrowsAny<Exception>(() => repository.Save());

                // A fresh repository loads from disk, so this reads what the file holds after the
                // failed save, not the object in memory.
                Assert.Equal("kept", new FlakyRepository(file).Data.Name);
            }
            finally
            {
                File.Delete(file);
                // Any ".tmp" file next to the target is removed too, so no file is left in the
                // temp folder.
                File.Delete(file + ".tmp");
            }
        }

        [Fact]
        public void WorkstationDataRepositorySavesAndLoadsTheWorkstationData()
        {
            // Static fields of a generic class are separate for each type argument, so the field
            // is taken from the closed type over WorkstationData; it is pointed at a new temp
            // folder and restored in finally because the static value outlives this test.
            var folderField = typeof(XmlFileDataRepository<Dranetia.Phoenix.Interfaces.Common.WorkstationData>).GetField("CommonAppDataFolder", BindingFlags.Public | BindingFlags.Static);
            var originalFolder = folderField.GetValue(null);
            var folder = Path.Combine(Path.GetTempPath(), "phoenix-common-tests-" + Guid.NewGuid().ToString("N"));
            folderField.SetValue(null, folder);
            try
            {
                var repository = new WorkstationDataRepository();
                // No file exists yet in the new folder, so the repository starts from default data
                // whose AssemblyPath is null.
                Assert.Null(repository.WorkstationData.AssemblyPath);

                repository.WorkstationData.AssemblyPath = @"C:\Apps";
                repository.WorkstationData.WorkstationMode = WorkstationModeOption.SharedDisplayClient;
                repository.WorkstationData.DidUserInitiateShutdown = true;
                repository.Save();

                // A second repository reads the saved file, so the string, the enum and the bool
                // are checked after passing through the file, not just memory.
                var loaded = new WorkstationDataRepository().WorkstationData;
                Assert.Equal(@"C:\Apps", loaded.AssemblyPath);
                Assert.Equal(WorkstationModeOption.SharedDisplayClient, loaded.WorkstationMode);
                Assert.True(loaded.DidUserInitiateShutdown);
            }
            finally
            {
                folderField.SetValue(null, originalFolder);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }
    }
}
