/*
 * Editor-run harness that drives the UI without the app entry. It parses stored initial config
 * bytes, feeds them to the game configurator, and initialises the UI model once the configurator
 * reports completion. Player data comes from a fake server: recorded per-module changes are
 * applied to its data at their timestamps, and the whole data is pushed into the UI model whenever
 * something changed. One second after startup the chosen start screen opens. The serialized inputs
 * are filled from outside through UpdateInitialData and UpdatePdataChanges.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Fish2.UI.Common.Elements.Tags;
using App;
using App.Game;
using ConfigInitialData;
using UI.Model.Inventory;
using UnityEngine;

namespace UI.Tests
{
    /// <summary>
    /// Serialized record of all timed changes for one player data module, named by its property on
    /// PData.
    /// </summary>
    [Serializable]
    public class UI_TestPdataDynamicChangesEntry
    {
        public string ModuleName;
        public List<UI_TestPdataCpecificChangeEntry> Changes = new List<UI_TestPdataCpecificChangeEntry>();
    }

    /// <summary>
    /// One recorded change: the time in seconds at which to apply it, and the serialized module
    /// bytes.
    /// </summary>
    [Serializable]
    public class UI_TestPdataCpecificChangeEntry
    {
        public float Time;
        public byte[] Pdata;
    }

    [ExecuteInEditMode]
    public class UI_TestControl : MonoBehaviour
    {
        [SerializeField] private UI_Tag startScreen;
        [SerializeField] UnityEngine.Texture2D[] avatarTextures;
        [HideInInspector][SerializeField] private byte[] initialData;
        
        /// <summary>
        /// Recorded changes in serialized form; Start parses them into testPdata.
        /// </summary>
        [HideInInspector] [SerializeField] private List<UI_TestPdataDynamicChangesEntry> pdataDynamicChanges = new List<UI_TestPdataDynamicChangesEntry>();
        private List<PdataModuleChanges> testPdata = new List<PdataModuleChanges>();

        private bool isStarted;
        /// <summary>
        /// Stays zero in this class, so replay times are compared with Time.time directly.
        /// </summary>
        private float startTime;

        private ConfigInitialData.ConfigInitialData testInitialData;
        private UI_TestFakeServer fakeServer;

        /// <summary>
        /// True when no app entry exists or it is inactive, so the harness does not run alongside
        /// the running app.
        /// </summary>
        private bool IsValid { get { return !AppEntry.HasInstance || AppEntry.HasInstance && !AppEntry.Instance.isActiveAndEnabled; } }
        public static UI_TestControl Instance { get; private set; }

        private IEnumerator Start()
        {
            if (!this.IsValid)
            {
                Debug.Log("[UI_TestControl] has incorrect state!! AppEntry is activated.".ToStylize(Color.yellow));
                this.gameObject.SetActive(false);
                yield break;
            }
            // Config parsing happens first; initialData must hold parseable bytes before the test
            // starts.
            this.testInitialData = ConfigInitialData.ConfigInitialData.Parser.ParseFrom(this.initialData);
            foreach (var changes in this.pdataDynamicChanges)
            {
                // The module is found by public instance property name on PData, so ModuleName
                // must exactly match a property name.
                PropertyInfo propInfo = typeof(PData.PData).GetProperty(changes.ModuleName, BindingFlags.Public | BindingFlags.Instance);

                var testData = new PdataModuleChanges();
                testData.ModulePoropertyInfo = propInfo;
                this.testPdata.Add(testData);

                // Each module type must expose a static Parser with ParseFrom(byte[]), as protobuf
                // message types do; reflection uses it to turn the recorded bytes into a module
                // object.
                PropertyInfo pdataModuleParser = propInfo.PropertyType.GetProperty("Parser", BindingFlags.Public | BindingFlags.Static);
                MethodInfo pdataModuleParseMethod = pdataModuleParser.PropertyType.GetMethod("ParseFrom", new[] { typeof(byte[]) });

                foreach (var changeEntry in changes.Changes)
                {
                    var moduleData = pdataModuleParseMethod.Invoke(pdataModuleParser.GetValue(null, null), new object[] { changeEntry.Pdata });
                    testData.Changes.Add(new PdataChangeEntry() { Time = changeEntry.Time, PdataModule = moduleData });
                }
            }
            this.StartTest();
            // The start screen opens a fixed one second after the test starts, not when the
            // configurator reports completion.
            yield return new WaitForSeconds(1f);
            this.OpenAndPrepareScreen();
        }

        private void StartTest()
        {
            this.isStarted = true;
            ScriptableSingleton<GameConfigurator>.Instance.Initialize(Application.version);
            // Subscribing before ServerDataUpdate lets OnGameConfiguratorUpdated run when that
            // update completes.
            ScriptableSingleton<GameConfigurator>.Instance.Updater.onCompleted += this.OnGameConfiguratorUpdated;
            
            ScriptableSingleton<GameConfigurator>.Instance.ServerDataUpdate(testInitialData.Data);
            fakeServer = new UI_TestFakeServer(avatarTextures);
        }

        public void OnGameConfiguratorUpdated()
        {
            // Passes a fixed userId of 1.
            UI.Model.UI_Model.OnStaticDataReady(1);
        }

        void Update()
        {
            if (this.isStarted)
            {
                // Scheduled changes are applied before fake requests; each step may push data to
                // the model in the same frame.
                UpdateDataChanges();
                this.UpdateFakeRequests();
            }
        }

        public void UpdateInitialData(byte[] data)
        {
            this.initialData = data;
        }

        public void ClearPdataChanges()
        {
            this.pdataDynamicChanges.Clear();
        }

        public void UpdatePdataChanges(string moduleName, float time, byte[] data)
        {
            UI_TestPdataDynamicChangesEntry element = this.pdataDynamicChanges.FirstOrDefault(x => x.ModuleName == moduleName);
            if (element == null)
            {
                element = new UI_TestPdataDynamicChangesEntry() { ModuleName = moduleName };
                this.pdataDynamicChanges.Add(element);
            }
            element.Changes.Add(new UI_TestPdataCpecificChangeEntry() { Time = time, Pdata = data});
        }

        private void UpdateDataChanges()
        {
            var currentTime = Time.time - this.startTime;
            var hasDataUpdate = false;
            foreach (var test in this.testPdata)
            {
                object moduleData = null;
                // Each change whose time has passed is applied and removed, and when several are
                // due together the last in list order wins: with changes at 1 s and 2 s, at 2.5 s
                // both are removed and the 2 s module is applied.
                for (int i = 0; i < test.Changes.Count; i++)
                {
                    if (currentTime >= test.Changes[i].Time)
                    {
                        moduleData = test.Changes[i].PdataModule;
                        test.Changes.RemoveAt(i);
                        // Step back so the element shifted into slot i is not skipped.
                        i--;
                    }
                }
                if (moduleData != null)
                {
                    // Only this module's property on the fake server's data is replaced; the other
                    // modules are kept.
                    test.ModulePoropertyInfo.SetValue(fakeServer.pdata, moduleData, null);
                    hasDataUpdate = true;
                }
            }
            // All modules changed in this frame are pushed to the model in one UpdateData call.
            if(hasDataUpdate)
                UI.Model.UI_Model.UpdateData(fakeServer.pdata);
        }

        private void UpdateFakeRequests()
        {
            if(fakeServer == null)
                return;
            // The fake server's return value tells whether its data changed this frame; the model
            // is updated only then.
            if (fakeServer.Update(Time.deltaTime))
                UI.Model.UI_Model.UpdateData(fakeServer.pdata);
        }

        private void OpenAndPrepareScreen()
        {
            if (this.startScreen != UI_Tag.Unknown)
            {
                // The open chest screen is given a chest argument, the first chest in the
                // inventory, which is null when the inventory has no chests.
                if (this.startScreen == UI_Tag.ScreenOpenChest)
                {
                    UI_ModelInvItemChest curChest = UI.Model.UI_Model.Account.Inventory.Chests.Values.FirstOrDefault();
                    UI_TagTree.Open(this.startScreen, new object[] { curChest });
                }
                else
                {
                    UI_TagTree.Open(this.startScreen);
                }
            }
        }

        /// <summary>
        /// Parsed form of one module's recorded changes, consumed as playback proceeds.
        /// </summary>
        internal class PdataModuleChanges
        {
            public PropertyInfo ModulePoropertyInfo;
            public List<PdataChangeEntry> Changes = new List<PdataChangeEntry>();            
        }

        internal class PdataChangeEntry
        {
            public float Time { get; set; }
            public object PdataModule { get; set; }
        }
    }
}
