/*
 * Loads, caches and parses the game's protobuf configuration blobs, one per InitialDataID, and
 * exposes the parsed tables as lookup dictionaries. Reset creates a ConfigInfo for each id and
 * binds a parse method to it as its Updater. Initialize hands each ConfigInfo its bundled resource
 * copy and then its per-id cache file. ServerDataUpdate hands over server bytes whose CRC differs
 * from the stored one and writes cacheable ones back to disk. ClientDataUpdate then runs Update on
 * every ConfigInfo, rebuilds the product lookup, completes Updater and raises the inited event.
 * Configs must exist from Reset before Initialize runs, and Updater must exist from Initialize
 * before ClientDataUpdate runs.
 */
using BW;
using BW.Types;
using ConfigAchievementTypes;
using ConfigAdsTypes;
using ConfigArenaTypes;
using ConfigAttributeTypes;
using ConfigBlobTypes;
using ConfigBulletTypes;
using ConfigChestTypes;
using ConfigConsumableTypes;
using ConfigExtras;
using ConfigExternalLots;
using ConfigGame;
using ConfigGameShop;
using ConfigInternalLots;
using ConfigInvites;
using ConfigKBodiesTypes;
using ConfigLadderDivisions;
using ConfigMineTypes;
using ConfigMissionTypes;
using ConfigOfferTypes;
using ConfigQuestTypes;
using ConfigRouletteTypes;
using ConfigSeedTypes;
using ConfigSkillTypes;
using ConfigTokens;
using ConfigTutorialTypes;
using ConfigUpgradeShop;
using CRC32;
using Google.Protobuf.Collections;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

namespace App.Game
{
    public class GameConfigurator : ScriptableSingleton<GameConfigurator>
    {
        /// <summary>
        /// The table properties are written only by the parse methods below. Each stays null until
        /// its config parses once, and because a property is assigned only after its parse
        /// succeeds, a failed parse keeps the previous table.
        /// </summary>
        public PData.PData InitialPData { get; private set; }
        public Dictionary<uint, ConfigBlobTypes.BlobType> Blobs { get; private set; }
        public Dictionary<uint, ConfigArenaTypes.ArenaType> Arenas { get; private set; }
        public Dictionary<uint, ConfigBulletTypes.BulletType> Bullets { get; private set; }
        public Dictionary<uint, ConfigInvites.ReferrerMessage> Invites { get; private set; }
        public Dictionary<uint, ConfigSeedTypes.SeedType> Seeds { get; private set; }
        public Dictionary<uint, ConfigExtras.Extra> ExtrasById { get; private set; }
        public Dictionary<uint, ConfigBannerTypes.BannerType> Banners { get; private set; }
        public Dictionary<uint, ConfigKBodiesTypes.KBodyType> KBodies { get; private set; }
        public Dictionary<uint, ConfigMineTypes.MineType> Mines { get; private set; }
        public Dictionary<uint, ConfigAttributeTypes.AttributeType> Attributes { get; private set; }
        public Dictionary<uint, ConfigAchievementTypes.AchievementType> Achievements { get; private set; }
        public Dictionary<uint, ConfigMissionTypes.MissionType> Missions { get; private set; }
        public Dictionary<uint, ConfigSkillTypes.SkillType> Skills { get; private set; }
        public Dictionary<uint, ConfigEqsTypes.EqsType> Equipments { get; private set; }
        public Dictionary<uint, ConfigConsumableTypes.ConsumableType> Consumables { get; private set; }
        public Dictionary<string, ConfigTokens.TokenEntry> Tokens { get; private set; }
        /// <summary>
        /// Maps blob type id to the equipment ids usable on that blob. BlobsUpdate recreates it
        /// with one empty list per blob, and EquipmentsUpdate fills those lists.
        /// </summary>
        public Dictionary<uint, RepeatedField<uint>> EquipmentsByBlobId { get; private set; }
        /// <summary>
        /// Keys are each Extra's ObjectName with its first letter lowercased. Unlike most tables
        /// here it has a public setter.
        /// </summary>
        public Dictionary<string, uint> ExtrasIdByName { get; set; }
        /// <summary>
        /// Keyed by ProductID, not LotID. ProductsByLotId re-keys these lots by LotID.
        /// </summary>
        public Dictionary<string, RealPriceLot> ExternalProducts { get; private set; }
        public Dictionary<string, InGamePriceLot> InternalProducts { get; private set; }
        public Dictionary<uint, OfferType> OfferProducts { get; private set; }
        public Dictionary<string, GameShopEntry> GameShopProducts { get; private set; }
        /// <summary>
        /// Values are RealPriceLot or InGamePriceLot objects keyed by LotID, so callers must check
        /// the runtime type. The dictionary is rebuilt on every ProductsResolve.
        /// </summary>
        public Dictionary<string, object> ProductsByLotId { get; private set; }
        private Dictionary<uint, ConfigUpgradeShop.UpgradeShopEntry> UpgradeShopEntrys { get; set; }
        public ConfigGame.ConfigGame GlobalConfigGame { get; private set; }
        public List<ConfigAdsTypes.AdsType> Ads { get; private set; }
        public Dictionary<uint, ConfigRouletteTypes.RouletteType> Roulettes { get; private set; }
        public Dictionary<uint, ConfigChestTypes.ChestType> Chests { get; private set; }
        public Dictionary<uint, ConfigChestTypes.RewardGroupType> RewardGroups { get; private set; }
        public Dictionary<uint, ConfigQuestTypes.QuestType> Quests { get; private set; }
        public List<ConfigQuestTypes.AdditionalReward> QuestsAdditionalRewards { get; private set; }
        public Dictionary<uint, ConfigLadderDivisions.LadderEntry> Ladders { get; private set; }
        public ConfigTutorialTypes.ConfigTutorialTypes TutorialData { get; private set; }
        /// <summary>
        /// Null after Reset. The first ClientDataUpdate that finishes without any exception sets it
        /// to true, and nothing here sets it back to false.
        /// </summary>
        public bool? HasClientData { get; private set; }
        /// <summary>
        /// Keyed by the InitialDataID value cast to uint, with one entry for every id from Pdata up
        /// to Number.
        /// </summary>
        public Dictionary<uint, ConfigInfo> Configs { get; private set; }
        /// <summary>
        /// Maps GradeTypeID to that type's grades, sorted by ascending GradeID. GetCurrentRank
        /// reads these lists.
        /// </summary>
        public Dictionary<uint, List<ConfigGame.Grade>> Grades { get; private set; }

        /// <summary>
        /// Created anew by each Initialize call and told by ClientDataUpdate whether any config
        /// update threw.
        /// </summary>
        public GameConfiguratorUpdateYield Updater { get; private set; }

        [SerializeField]
        private AnimationCurve fadeEarningCurveTween;
        [SerializeField]
        private AnimationCurve speedEarningCurveTween;
        [SerializeField]
        private FxTrailBlobConfig fxTrailBlob;
        [SerializeField]
        private FXEntityAppearConfig fxSeedAppear;
        [SerializeField]
        private FXEntityAppearConfig fxMineAppear;
        [SerializeField]
        private FXEntityAppearConfig fxMinesPlanktonAppear;
        [SerializeField]
        private FXEntityAppearConfig fxBubbleKnockedAppear;

        /// <summary>
        /// Kept out of Unity serialization, so the asset never stores it and it starts false when
        /// loaded.
        /// </summary>
        [NonSerialized]
        private bool isInited;
        public event Action OnInitedEvent;
        /// <summary>
        /// A handler added after initialization runs at once and also stays subscribed, so it runs
        /// again every time IsInited is later set to true.
        /// </summary>
        public event Action WhenInitedEvent
        {
            add
            {
                OnInitedEvent += value;
                if (isInited)
                    value();
            }
            remove { OnInitedEvent -= value; }
        }

        public bool IsInited
        {
            get { return isInited; }
            // Raises OnInitedEvent every time it is set to true, even if it was already true.
            // Because ClientDataUpdate sets it on each run, subscribers fire once per update.
            set {
                isInited = value;
                            if (isInited && OnInitedEvent != null)
                                OnInitedEvent();
                        }
        }

        public FXEarning[] FxEarnings = new FXEarning[2];
        public FXEntityAppearConfig FxSeedAppearConfig { get { return fxSeedAppear; } }
        public FXEntityAppearConfig FxMineAppearConfig { get { return fxMineAppear; } }
        public FXEntityAppearConfig FxMinesPlanktonAppearConfig { get { return fxMinesPlanktonAppear; } }
        public FXEntityAppearConfig FxBubbleKnockedAppearConfig { get { return fxBubbleKnockedAppear; } }

        public FxTrailBlobConfig TrailBlobConfig { get { return fxTrailBlob; } }
        public AnimationCurve FadeEarningCurveTween { get { return fadeEarningCurveTween; } }
        public AnimationCurve SpeedEarningCurveTween { get { return speedEarningCurveTween; } }

        /// <summary>
        /// True only when every config from Pdata up to Number reports IsCorrect. It reads the
        /// singleton Instance, so Reset must have filled Configs first or the indexer throws.
        /// </summary>
        public static bool IsCorrect
        {
            get {
                bool result = true;
                // The &= keeps looping after a failure, so every id's IsCorrect is read, and any
                // missing id throws.
                for (ConfigInitialData.InitialDataID id = ConfigInitialData.InitialDataID.Pdata; id < ConfigInitialData.InitialDataID.Number; ++id)
                {
                    ConfigInfo info = ScriptableSingleton<GameConfigurator>.Instance.Configs[(uint)id];

                    result &= info.IsCorrect;
                }

                return result;
            }
        }
        /// <summary>
        /// Returns false when any cacheable config has FromResources true or null, meaning its data
        /// came from the bundled resources or it has none yet. Configs with IsSaveToCache false,
        /// such as Pdata, are ignored. Example: if every cacheable config was loaded from its cache
        /// file, FromResources is false for each and the result is true.
        /// </summary>
        public bool HasAllCorrectDataFromCach
        {
            get
            {
                for (ConfigInitialData.InitialDataID configID = ConfigInitialData.InitialDataID.Pdata; configID < ConfigInitialData.InitialDataID.Number; ++configID)
                {
                    uint id = (uint)configID;
                    ConfigInfo info = Configs[id];
                    if (info.IsSaveToCache &&
                        (info.FromResources == true || info.FromResources == null))
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Runs every config's Update, resolves products, completes Updater and marks the singleton
        /// inited. It returns true only when HasClientData is true. In this file it is reached from
        /// ServerDataUpdate, and it needs Initialize to have created Updater.
        /// </summary>
        public bool ClientDataUpdate()
        {
            bool result = true;
            bool hasError = false;

            for (ConfigInitialData.InitialDataID id = ConfigInitialData.InitialDataID.Pdata; id < ConfigInitialData.InitialDataID.Number; ++id)
            {
                // Each id has its own try, so one config that throws is logged and the remaining
                // ids are still updated.
                try
                {
                    Configs[(uint)id].Update();
                }
                catch (Exception ex)
                {
                    Debug.LogErrorFormat("[GameConfigurator] cant client update data {0} exception {1}! \n", id, ex);
                    hasError = true;
                }
            }

            Debug.Log("[Game Configurator] ClientDataUpdate wasError " + hasError);

            // Runs after all updaters so that it sees the freshly parsed lot and game shop tables.
            ProductsResolve();
            Updater.Complete(hasError);

            // Only the first error-free run changes HasClientData. A run with errors leaves it
            // null if no earlier run succeeded.
            if (HasClientData == null && !hasError)
                HasClientData = true;
            IsInited = true;

            // result is always true, so this returns whether HasClientData is true. A later run
            // with errors still returns true if an earlier run succeeded.
            return HasClientData == result;
        }

        /// <summary>
        /// Builds ProductsByLotId and filters GameShopProducts by the client version. Null tables
        /// are first replaced with empty ones, so this works before any lot config has parsed.
        /// </summary>
        private void ProductsResolve()
        {
            if (InternalProducts == null)
                InternalProducts = new Dictionary<string, InGamePriceLot>();
            if (ExternalProducts == null)
                ExternalProducts = new Dictionary<string, RealPriceLot>();
            if (OfferProducts == null)
                OfferProducts = new Dictionary<uint, OfferType>();
            if (GameShopProducts == null)
                GameShopProducts = new Dictionary<string, GameShopEntry>();

            // External lots go in first with Add, which throws on a repeated LotID. An internal
            // lot whose LotID is already present is logged and left out, so the external lot keeps
            // that key.
            ProductsByLotId = new Dictionary<string, object>();
            foreach (RealPriceLot item in ExternalProducts.Values)
                ProductsByLotId.Add(item.LotID, item);
            foreach (InGamePriceLot item in InternalProducts.Values)
            {
                if (!ProductsByLotId.ContainsKey(item.LotID))
                    ProductsByLotId.Add(item.LotID, item);
                else
                    Debug.LogErrorFormat("[GameConfigurator] duplicate lot id " + item.LotID);
            }

            // Keeps only entries whose MinVersionClient is not above the client version. The
            // comparison is numeric per dot-separated part: "2.10" against "2.9" passes, and
            // an empty MinVersionClient always passes.
            Dictionary<string, GameShopEntry> resolvedGameShopProducts = new Dictionary<string, GameShopEntry>();
            // The filtered copy replaces the parsed table, so dropped entries stay gone until
            // GameShopUpdate parses the shop again.
            foreach (var product in GameShopProducts)
                if (CompareVersions(version, product.Value.MinVersionClient) >= 0)
                    resolvedGameShopProducts.Add(product.Key, product.Value);

            GameShopProducts = resolvedGameShopProducts;
        }

        /// <summary>
        /// Compares dot-separated versions part by part and returns the sign of the first
        /// difference. Null counts as an empty string, and a missing part counts as "0". Example:
        /// "1.2" against "1.2.0" compares 1=1, 2=2, then "0"="0", giving 0; "1.10" against "1.9"
        /// gives a positive result because 10 &gt; 9.
        /// </summary>
        private static int CompareVersions(string a, string b)
        {
            string[] pa = (a ?? "").Split('.');
            string[] pb = (b ?? "").Split('.');
            int n = Math.Max(pa.Length, pb.Length);
            for (int i = 0; i < n; ++i)
            {
                string sa = i < pa.Length ? pa[i] : "0";
                string sb = i < pb.Length ? pb[i] : "0";
                int va, vb;
                int cmp;
                // Both parts must parse as ints for a numeric compare; otherwise an ordinal string
                // compare decides. Example: "2b" against "10" compares '2' with '1' and is
                // positive.
                if (int.TryParse(sa, out va) && int.TryParse(sb, out vb))
                    cmp = va.CompareTo(vb);
                else
                    cmp = String.Compare(sa, sb, StringComparison.Ordinal);
                if (cmp != 0)
                    return cmp;
            }
            return 0;
        }

        /// <summary>
        /// Casts the stored CRC to int, and throws if the id has no entry in Configs.
        /// </summary>
        public int ConfigCRC(ConfigInitialData.InitialDataID id)
        {
            return (int)Configs[(uint)id].CRC;
        }

        /// <summary>
        /// Builds one "id:CRC" string per config whose CRC is non-zero, for example "3:12345", in
        /// dictionary enumeration order.
        /// </summary>
        public StringList ConfigsCRCStringList()
        {
            var result = new StringList();
            foreach (var item in Configs)
            {
                if (item.Value.CRC != 0)
                    result.Add(item.Key + ":" + item.Value.CRC);
            }
            return result;
        }

        /// <summary>
        /// Rebuilds Configs with one ConfigInfo per id from Pdata up to Number and binds each
        /// id to its updater. Any id left without an updater here is never parsed.
        /// </summary>
        protected override void Reset()
        {
            base.Reset();
            // Cleared so the next error-free ClientDataUpdate sets it to true again.
            HasClientData = null;
            {
                // Pdata..Number gives at most Number entries, so this capacity avoids rehashing.
                int capacity = (int)ConfigInitialData.InitialDataID.Number;
                Configs = new Dictionary<uint, ConfigInfo>(capacity);
            }

            for (ConfigInitialData.InitialDataID id = ConfigInitialData.InitialDataID.Pdata; id < ConfigInitialData.InitialDataID.Number; ++id)
            {
                uint configId = (uint)id;
                Configs.Add(configId, new ConfigInfo(configId));
            }

            // Pdata is never written to the cache by ServerDataUpdate and is skipped by
            // HasAllCorrectDataFromCach, so it has to come from resources or the server on each
            // run.
            Configs[(uint)ConfigInitialData.InitialDataID.Pdata].IsSaveToCache = false;
            Configs[(uint)ConfigInitialData.InitialDataID.Pdata].Updater = PDataUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Extras].Updater = ExtrasUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Banners].Updater = BannersUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Arenas].Updater = ArenasUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Tokens].Updater = TokensUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Consumables].Updater = ConsumablesUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Eqs].Updater = EquipmentsUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Blobs].Updater = BlobsUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Kbodies].Updater = KBodiesUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.ExternalLots].Updater = ExternalLotsUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.InternalLots].Updater = InternalLotsUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Offers].Updater = OfferLotsUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.GameShop].Updater = GameShopUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.UpgradeShop].Updater = UpgradeShopUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Skills].Updater = SkillsUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Missions].Updater = MissionsUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Achievements].Updater = AchievementsUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Attributes].Updater = AttributesUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Mines].Updater = MinesUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Seeds].Updater = SeedsUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Invites].Updater = InvitesUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Bullets].Updater = BulletsUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.ConfigGame].Updater = ConfigGameUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Ads].Updater = AdsUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Roulettes].Updater = RoulettesUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Chests].Updater = ChestsUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Quests].Updater = QuestsUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Ladders].Updater = LaddersUpdate;
            Configs[(uint)ConfigInitialData.InitialDataID.Tutorial].Updater = TutorialUpdate;
        }

        [NonSerialized]
        string version;
        /// <summary>
        /// Stores the client version used by ProductsResolve, creates a new Updater and feeds each
        /// ConfigInfo first its bundled resource data, then its cache file. It parses nothing
        /// itself; parsing happens on the next ClientDataUpdate.
        /// </summary>
        public void Initialize(string versionClient)
        {
            version = versionClient;
            Updater = new GameConfiguratorUpdateYield();
            ProductsByLotId = new Dictionary<string, object>();

            // Each resource asset under App/Configs is one config named "<id>.<version>".
            TextAsset[] configsFromFile = Resources.LoadAll<TextAsset>("App/Configs");

            if (configsFromFile.Length > 0)
            {
                foreach (TextAsset item in configsFromFile)
                {
                    // Example: an asset named "12.3" yields id 12 and version 3. A name with no
                    // dot or more than one dot is skipped, though its asset is still unloaded.
                    string[] nameConfigId = item.name.Split('.');

                    if (nameConfigId.Length == 2)
                    {
                        uint id = 0;
                        // This local hides the version field; it holds the number from the asset
                        // name, not the client version.
                        int version = 0;

                        uint.TryParse(nameConfigId[0], out id);
                        int.TryParse(nameConfigId[1], out version);
                        // An unparseable or zero id is skipped. A non-zero id must have an entry
                        // in Configs, or the indexer throws.
                        if (id > 0)
                            Configs[id].DataUpdate(version, ConfigLoadFromRecources(item), false, true);
                    }

                    // The bytes were already copied out by ConfigLoadFromRecources, so the asset
                    // can be unloaded right away.
                    Resources.UnloadAsset(item);
                }
            }

            // The cache pass runs for every id after the resource pass, so cached data for an id
            // is handed to its ConfigInfo after the resource data.
            for (ConfigInitialData.InitialDataID id = ConfigInitialData.InitialDataID.Pdata; id < ConfigInitialData.InitialDataID.Number; ++id)
            {
                uint configId = (uint)id;
                ConfigInfo info = Configs[configId];

                bytes = ConfigLoadFromCache(configId);

                if (bytes != null && bytes.Length > 0)
                {
                    // The cache pass puts the CRC of the cached bytes in the first argument, where
                    // the resource pass puts the version number from the asset name. The last
                    // argument is false here and true there.
                    int cachedcrc = TraditionalCRC.Compute(bytes);
                    info.DataUpdate(cachedcrc, bytes, false, false);
                }
            }
        }

        /// <summary>
        /// Two lookups: the name must be the lowercased-first form built in ExtrasUpdate, for
        /// example "fireBall". An unknown name throws KeyNotFoundException.
        /// </summary>
        public ConfigExtras.Extra ExtrasByName(string name)
        {
            return ExtrasById[ExtrasIdByName[name]];
        }

        /// <summary>
        /// Parses the whole ConfigInitialData message from the blob; a malformed buffer makes
        /// ParseFrom throw to the caller.
        /// </summary>
        public void ServerDataUpdate(Blob blob)
        {
            var configInintialData = ConfigInitialData.ConfigInitialData.Parser.ParseFrom(blob.buffer);
            if (configInintialData != null)
                ServerDataUpdate(configInintialData.Data);
        }

        /// <summary>
        /// Hands changed server configs to their ConfigInfo and caches them, then runs
        /// ClientDataUpdate.
        /// </summary>
        public void ServerDataUpdate(Google.Protobuf.Collections.MapField<uint, Google.Protobuf.ByteString> dataNew)
        {
            if (dataNew != null
                && dataNew.Count > 0)
            {
                Debug.Log(Time.realtimeSinceStartup + " [GAME CONFIGURATOR] DATA UPDATED COUNT ".ToStylize(Color.green) + dataNew.Count);

                bytes = new byte[0x10000];
                foreach (var item in dataNew)
                {
                    bytes = item.Value.ToByteArray();
                    // A key with no entry in Configs throws here and stops the loop.
                    ConfigInfo info = Configs[item.Key];

                    // An empty payload clears that config and is neither passed on nor cached.
                    if (bytes == null || bytes.Length < 1)
                    {
                        Debug.LogErrorFormat("[GAME CONFIGURATOR] data  {0} is incorrect! Check your target platfrom in Appconfigurator.", item.Key);
                        info.Clear();
                        continue;
                    }

                    // A config whose CRC matches the stored one is skipped entirely, so unchanged
                    // data is neither re-handed nor rewritten to disk.
                    int computedCRC = TraditionalCRC.Compute(bytes);
                    if (info.CRC == computedCRC)
                        continue;

                    info.DataUpdate(computedCRC, bytes, false, false);

                    // Only cacheable configs are written, so Pdata is never cached.
                    if (info.IsSaveToCache)
                        ConfigSaveToCache(item.Key, bytes);
                }
                bytes = null;
            }

            // Called even when dataNew is null or empty, so the updaters run again over whatever
            // the ConfigInfo entries already hold.
            ClientDataUpdate();
        }

        /// <summary>
        /// Scratch array shared by Initialize, ServerDataUpdate and ConfigLoadFromRecources. The
        /// parse methods take a parameter of the same name, which hides this field.
        /// </summary>
        byte[] bytes;
        /// <summary>
        /// Returns null when the cache file is missing or cannot be read; the caller treats null or
        /// empty as no cached data.
        /// </summary>
        byte[] ConfigLoadFromCache(uint configId)
        {
            string path = ConfigCachePath(configId);
            return ByteArrayFromFile(path);
        }

        /// <summary>
        /// The asset does not hold the raw config. It holds a BinaryFormatter-serialized byte[],
        /// which this unwraps and returns; a null asset yields null. The result is also left in the
        /// shared bytes field.
        /// </summary>
        byte[] ConfigLoadFromRecources(TextAsset textAsset)
        {
            if (textAsset != null)
            {
                MemoryStream stream = new MemoryStream(textAsset.bytes);
                BinaryFormatter bf = new BinaryFormatter();
                // The binder makes any payload that needs a type lookup fail with
                // SerializationException instead of being built.
                bf.Binder = new ByteArrayOnlyBinder();
                bytes = (byte[])bf.Deserialize(stream);
                stream.Close();
                return bytes;
            }

            return null;
        }

        /// <summary>
        /// Deletes the id's cache file if present. Only IOException is caught and logged; other
        /// exceptions propagate.
        /// </summary>
        void ConfigRemoveFromCache(uint configId)
        {
            string path = ConfigCachePath(configId, true);
            try
            {
                if (File.Exists(path))
                {
                    Debug.Log("[GameConfigurator] Config remove from cache " + configId);
                    File.Delete(path);
                }
            }
            catch (System.IO.IOException ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant remove config {0} from cach by path {1} exception {2}! ", configId, path, ex);
            }
        }


        /// <summary>
        /// The bool from ByteArrayToFile is ignored, so a failed write is only logged.
        /// </summary>
        void ConfigSaveToCache(uint configId, byte[] bytes)
        {
            string path = ConfigCachePath(configId, true);
            ByteArrayToFile(path, bytes);
        }

        /// <summary>
        /// Builds persistentDataPath/Configs/&lt;id&gt;.config. The directory is created only when
        /// asked, so loading never creates it, while saving and removing do.
        /// </summary>
        string ConfigCachePath(uint configId, bool createdirectoty = false)
        {
            string dir = Path.Combine(Application.persistentDataPath, "Configs");
            if (createdirectoty && !Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, configId + ".config");

            return path;
        }

        /// <summary>
        /// Writes the array through BinaryFormatter, the same wrapping ByteArrayFromFile and
        /// ConfigLoadFromRecources unwrap. Any exception is logged and yields false.
        /// </summary>
        bool ByteArrayToFile(string path, byte[] bytes)
        {
            try
            {
                FileStream file = File.Open(path, FileMode.OpenOrCreate);
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(file, bytes);
                file.Close();
                return true;
            }
            catch (Exception Ex)
            {
                Debug.LogException(Ex);
            }
            finally
            {
                // Clears only the parameter; the caller's array is untouched.
                bytes = null;
            }

            return false;
        }

        /// <summary>
        /// Returns the deserialized array, or null when the file is missing or reading throws;
        /// exceptions are logged, not rethrown.
        /// </summary>
        byte[] ByteArrayFromFile(string path)
        {
            byte[] bytes = null;
            try
            {
                if (!File.Exists(path))
                    return null;

                FileStream file = File.OpenRead(path);
                BinaryFormatter bf = new BinaryFormatter();
                bf.Binder = new ByteArrayOnlyBinder();

                bytes = (byte[])bf.Deserialize(file);
                file.Close();
                return bytes;
            }
            catch (Exception Ex)
            {
                Debug.LogException(Ex);
            }
            finally
            {
                // The finally block runs after the return value has been taken, so the array still
                // reaches the caller.
                bytes = null;
            }
            return null;
        }

        /// <summary>
        /// Throws for every type it is asked to bind. BinaryFormatter reads byte[] and other
        /// primitive arrays without calling the binder, so only such payloads deserialize.
        /// </summary>
        sealed class ByteArrayOnlyBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                throw new SerializationException("Unexpected type in config data: " + typeName);
            }
        }

        /// <summary>
        /// Copies a protobuf map into a Dictionary with the same keys. The 20 is only an initial
        /// capacity.
        /// </summary>
        public Dictionary<TKey, TValue> ToDictionary<TKey, TValue>(MapField<TKey, TValue> map)
        {
            var result = new Dictionary<TKey, TValue>(20);
            foreach (var item in map)
                result.Add(item.Key, item.Value);

            return result;
        }

        /// <summary>
        /// Keys each value with getKeyFromValue. A repeated key makes Add throw ArgumentException,
        /// which each parse method's catch reports as a failed update, keeping the previous table.
        /// </summary>
        public Dictionary<TKey, TValue> ToDictionary<TKey, TValue>(IEnumerable<TValue> values, Func<TValue, TKey> getKeyFromValue)
        {
            var result = new Dictionary<TKey, TValue>(20);
            foreach (var item in values)
                result.Add(getKeyFromValue(item), item);

            return result;
        }

        public void Print<K>(Dictionary<uint, K> map, string title = "")
        {
            Debug.Log("[GAME CONFIGURATOR] " + title);
            foreach (var item in map)
            {
                Debug.Log(item.Key + " : " + item.Value);
            }
        }

        /// <summary>
        /// Only deletes the cached file, and only when removeFromCache is true; in-memory tables
        /// are left as they are.
        /// </summary>
        void ConfigClear(uint configID, bool removeFromCache)
        {
            if (removeFromCache)
                ConfigRemoveFromCache(configID);
        }

        /// <summary>
        /// Each parse method has the same shape: parse the bytes with the protobuf parser, assign
        /// the result and return true. On any exception it logs, asks ConfigClear to drop the cache
        /// file when removeFromCache is set, and returns false. This is the Pdata updater, and it
        /// keeps the whole message.
        /// </summary>
        bool PDataUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                InitialPData = PData.PData.Parser.ParseFrom(bytes);

                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1} ", ConfigInitialData.InitialDataID.Pdata, ex.Message);
                ConfigClear(1, removeFromCache);
            }
            finally
            {
                // bytes here is the parameter, so this clears only the local reference.
                bytes = null;
            }

            return result;
        }

        /// <summary>
        /// Keeps the whole ConfigGame message and derives Grades from its GradeTypes.
        /// </summary>
        bool ConfigGameUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                // GlobalConfigGame is replaced before Grades is rebuilt, so an exception in the
                // loop leaves the new message with a partly built Grades.
                GlobalConfigGame = ConfigGame.ConfigGame.Parser.ParseFrom(bytes);

                Grades = new Dictionary<uint, List<Grade>>(GlobalConfigGame.GradeTypes.Count);
                foreach (var item in GlobalConfigGame.GradeTypes)
                {
                    List<Grade> list = new List<Grade>(item.Grades.Count);

                    foreach (var grade in item.Grades)
                        list.Add(grade);

                    // Sorts ascending by GradeID; for example, grades with ids 3, 1 and 2 become
                    // 1, 2, 3. GetCurrentRank walks this order and reads each Value as the next
                    // threshold, so Values are expected to rise with GradeID.
                    list.Sort((emp1, emp2) => emp1.GradeID.CompareTo(emp2.GradeID));
                    // A repeated GradeTypeID throws, which fails the whole ConfigGame update.
                    Grades.Add(item.GradeTypeID, list);
                }

                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1} ", ConfigInitialData.InitialDataID.ConfigGame, ex.Message);
                ConfigClear(18, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool BulletsUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                // The message's map keys become the dictionary keys unchanged.
                Bullets = this.ToDictionary(ConfigBulletTypes.ConfigBulletTypes.Parser.ParseFrom(bytes).BulletTypes);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Bullets, ex.Message);
                ConfigClear(4, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool SeedsUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                Seeds = this.ToDictionary(ConfigSeedTypes.ConfigSeedTypes.Parser.ParseFrom(bytes).SeedTypes);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Seeds, ex.Message);
                ConfigClear(5, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }


        bool InvitesUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                // Keyed by GradeID, so two referrer messages with the same GradeID fail this
                // update.
                Invites = this.ToDictionary(ConfigInvites.ConfigInvites.Parser.ParseFrom(bytes).Referrer, 
            	    (r) => r.GradeID);

                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Invites, ex.Message);
                ConfigClear(30, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool MinesUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                Mines = this.ToDictionary(ConfigMineTypes.ConfigMineTypes.Parser.ParseFrom(bytes).MineTypes);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Mines, ex.Message);
                ConfigClear(21, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }


        bool AttributesUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                Attributes = this.ToDictionary(ConfigAttributeTypes.ConfigAttributeTypes.Parser.ParseFrom(bytes).AttributeTypes);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Attributes, ex.Message);
                ConfigClear(9, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool AchievementsUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                Achievements = this.ToDictionary(ConfigAchievementTypes.ConfigAchievementTypes.Parser.ParseFrom(bytes).AchievementTypes);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Achievements, ex.Message);
                ConfigClear(16, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool MissionsUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                Missions = this.ToDictionary(ConfigMissionTypes.ConfigMissionTypes.Parser.ParseFrom(bytes).MissionTypes);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Missions, ex.Message);
                ConfigClear(17, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }
        
        bool SkillsUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                Skills = this.ToDictionary(ConfigSkillTypes.ConfigSkillTypes.Parser.ParseFrom(bytes).SkillTypes);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Skills, ex.Message);
                ConfigClear(10, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool UpgradeShopUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                var configUpgradeShop = ConfigUpgradeShop.ConfigUpgradeShop.Parser.ParseFrom(bytes);
                UpgradeShopEntrys = this.ToDictionary(configUpgradeShop.UpgradeEntries);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.UpgradeShop, ex.Message);
                ConfigClear(24, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool ExternalLotsUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                var configExternalLots = ConfigExternalLots.ConfigExternalLots.Parser.ParseFrom(bytes);
                // Keyed by ProductID. Failures for the lot and offer configs are logged as errors
                // rather than warnings.
                ExternalProducts = this.ToDictionary(configExternalLots.Lots, (l) => l.ProductID);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogErrorFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.ExternalLots, ex.Message);
                ConfigClear(13, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool InternalLotsUpdate(byte[] bytes, bool removeFromCache)
        {

            bool result = false;
            try
            {
                var configInternalLots = ConfigInternalLots.ConfigInternalLots.Parser.ParseFrom(bytes);
                // Keyed by ProductID like the external lots; ProductsResolve merges both by LotID.
                InternalProducts = this.ToDictionary(configInternalLots.Lots, l => l.ProductID);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogErrorFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.InternalLots, ex.Message);
                ConfigClear(14, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool OfferLotsUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                var configOffers = ConfigOfferTypes.ConfigOfferTypes.Parser.ParseFrom(bytes);
                // Keyed by OfferTypeID; a repeated id fails the update.
                OfferProducts = this.ToDictionary(configOffers.OfferTypes, l => l.OfferTypeID);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogErrorFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Offers, ex.Message);
                ConfigClear(28, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool GameShopUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                var configGameShop = ConfigGameShop.ConfigGameShop.Parser.ParseFrom(bytes);
                var entries = configGameShop.Entries;
                // This is the unfiltered table; ProductsResolve later drops entries whose
                // MinVersionClient is above the client version.
                GameShopProducts = this.ToDictionary(entries, e => e.LotId);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.GameShop, ex.Message);
                ConfigClear(22, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool KBodiesUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                KBodies = this.ToDictionary(ConfigKBodiesTypes.ConfigKBodiesTypes.Parser.ParseFrom(bytes).KbodyTypes);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Kbodies, ex.Message);
                ConfigClear(8, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool BlobsUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                Blobs = this.ToDictionary(ConfigBlobTypes.ConfigBlobTypes.Parser.ParseFrom(bytes).BlobTypes);

                // Recreated with one empty list per blob, which discards any equipment ids added
                // earlier, so EquipmentsUpdate has to run after this to fill it.
                EquipmentsByBlobId = new Dictionary<uint, RepeatedField<uint>>(Blobs.Count);
                foreach (var blob in Blobs)
                    EquipmentsByBlobId.Add(blob.Key, new RepeatedField<uint>());
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Blobs, ex.Message);
                ConfigClear(2, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        /// <summary>
        /// Needs Blobs and EquipmentsByBlobId from BlobsUpdate. If they are null, the loop throws,
        /// is caught, and the update fails.
        /// </summary>
        bool EquipmentsUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                Equipments = this.ToDictionary(ConfigEqsTypes.ConfigEqsTypes.Parser.ParseFrom(bytes).EqsTypes);

                foreach (var eqType in Equipments)
                {
                    // An empty BlobTypeIDs list means the equipment fits every blob. Example: with
                    // blobs 1, 2 and 3, equipment 7 listing only blob 2 is added to blob 2's list,
                    // while equipment 8 listing none is added to all three. A listed id that is
                    // not a known blob is never visited.
                    bool eqIsForBlob = eqType.Value.BlobTypeIDs.Count > 0;

                    foreach (var blob in Blobs)
                    {
                        if (eqIsForBlob && !eqType.Value.BlobTypeIDs.Contains(blob.Key))
                            continue;

                        EquipmentsByBlobId[blob.Key].Add(eqType.Key);
                    }
                }

                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Eqs, ex.Message);
                ConfigClear(11, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }
        
        bool ConsumablesUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                Consumables = this.ToDictionary(ConfigConsumableTypes.ConfigConsumableTypes.Parser.ParseFrom(bytes).ConsumableTypes);

                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Consumables, ex.Message);
                ConfigClear(15, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool TokensUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                Tokens = this.ToDictionary(ConfigTokens.ConfigTokens.Parser.ParseFrom(bytes).Tokens);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Tokens, ex.Message);
                ConfigClear(20, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool ArenasUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                Arenas = this.ToDictionary(ConfigArenaTypes.ConfigArenaTypes.Parser.ParseFrom(bytes).ArenaTypes);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Arenas, ex.Message);
                ConfigClear(3, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool BannersUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                Banners = ToDictionary(ConfigBannerTypes.ConfigBannerTypes.Parser.ParseFrom(bytes).BannerTypes);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Banners, ex.Message);
                ConfigClear(7, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool ExtrasUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                ExtrasById = ToDictionary(ConfigExtras.ConfigExtras.Parser.ParseFrom(bytes).Extras);
                ExtrasIdByName = new Dictionary<string, uint>();
                foreach (var item in ExtrasById)
                {
                    // The first letter is lowercased, so "FireBall" becomes "fireBall". An empty
                    // name throws on name[0], and a repeated name throws on Add; either fails the
                    // update.
                    string name = item.Value.ObjectName.ToString();
                    name = char.ToLower(name[0]) + name.Substring(1);
                    ExtrasIdByName.Add(name, item.Key);
                }
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Extras, ex.Message);
                ConfigClear(6, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool AdsUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                // Copied into a List, keeping the message's order.
                Ads = new List<ConfigAdsTypes.AdsType>(ConfigAdsTypes.ConfigAdsTypes.Parser.ParseFrom(bytes).AdsTypes);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Ads, ex.Message);
                ConfigClear(26, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool RoulettesUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                var configRouletteTypes = ConfigRouletteTypes.ConfigRouletteTypes.Parser.ParseFrom(bytes).RouletteTypes;
                // Keyed by RouletteTypeID; a repeated id fails the update.
                Roulettes = new Dictionary<uint, RouletteType>(5);
                foreach (var item in configRouletteTypes)
                    Roulettes.Add(item.RouletteTypeID, item);

                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Roulettes, ex.Message);
                ConfigClear(23, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool ChestsUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                var configChests = ConfigChestTypes.ConfigChestTypes.Parser.ParseFrom(bytes);
                // Both tables come from one message. Chests is replaced first, so a failure
                // building RewardGroups leaves the new Chests with the old RewardGroups.
                Chests = this.ToDictionary(configChests.ChestTypes);
                RewardGroups = this.ToDictionary(configChests.RewardGroupTypes);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Chests, ex.Message);
                ConfigClear(25, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool QuestsUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                var configQuests = ConfigQuestTypes.ConfigQuestTypes.Parser.ParseFrom(bytes);
                Quests = this.ToDictionary(configQuests.QuestTypes);
                // Copied into a List, keeping the message's order.
                QuestsAdditionalRewards = new List<ConfigQuestTypes.AdditionalReward>(configQuests.AdditionalRewardTypes);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Quests, ex.Message);
                ConfigClear(19, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool LaddersUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                var differencesList = new List<ConfigLadderDivisions.LadderEntry>(ConfigLadderDivisions.ConfigLadderDivisions.Parser.ParseFrom(bytes).LadderEntries);
                // Sorted by Division as uint before insertion; each division becomes the key, and
                // a repeated division fails the update.
                differencesList.Sort((x, y) => ((uint)x.Division).CompareTo((uint)y.Division));
                Ladders = new Dictionary<uint, ConfigLadderDivisions.LadderEntry>(differencesList.Count);
                foreach (var item in differencesList)
                    Ladders.Add((uint)item.Division, item);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Ladders, ex.Message);
                ConfigClear(27, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        bool TutorialUpdate(byte[] bytes, bool removeFromCache)
        {
            bool result = false;
            try
            {
                // Kept as the whole message, with no lookup built.
                TutorialData = ConfigTutorialTypes.ConfigTutorialTypes.Parser.ParseFrom(bytes);
                result = true;
            }
            catch (Exception ex)
            {
                Debug.LogWarningFormat("[GameConfigurator] cant update {0}, Exception: \n{1}", ConfigInitialData.InitialDataID.Tutorial, ex.Message);
                ConfigClear(29, removeFromCache);
            }
            finally
            {
                bytes = null;
            }

            return result;
        }

        /// <summary>
        /// Finds the index of the first grade whose Value is at least value, and how far value has
        /// come from the previous grade's Value toward it. Example: with Values 10, 30 and 60,
        /// value 25 gives rank 1 and progress (25-10)/(30-10)=0.75, and value 5 gives rank 0 and
        /// progress 5/10=0.5. An unknown gradeTypeID throws KeyNotFoundException.
        /// </summary>
        public void GetCurrentRank(uint gradeTypeID, float value, out int currentRank, out float rankProgress)
        {
            List<Grade> currentList = Grades[gradeTypeID];
            // Defaults cover a value above every threshold: with Values 10, 30 and 60, value 70
            // finds no match and returns rank 3 with progress 1.
            currentRank = currentList.Count;
            rankProgress = 1;

            for (int ncnt = 0; ncnt < currentList.Count; ++ncnt)
            {
                // The comparison is inclusive, so a value equal to a threshold takes that rank
                // with progress 1; value 30 above gives rank 1.
                if (value <= (float)currentList[ncnt].Value)
                {
                    currentRank = ncnt;
                    break;
                }
            }

            // Rank 0 measures progress from zero, since it has no previous grade.
            float prevRankValue = 0;
            if (currentRank > 0)
                prevRankValue = (float)currentList[currentRank - 1].Value;

            // Skipped when no threshold was reached, leaving progress at 1.
            if (currentRank < currentList.Count)
                rankProgress = (value - prevRankValue) / ((float)currentList[currentRank].Value - prevRankValue);
        }
    }
}
