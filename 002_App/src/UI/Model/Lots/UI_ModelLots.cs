/*
 * Combines the external and internal lot collections behind one lookup. Static-data readiness is
 * forwarded to both. Lookups by lot ID or product ID try the external lots first and fall back to
 * the internal ones, so an ID present in both resolves to the external entry.
 */
namespace UI.Model.Lots
{
    public class UI_ModelLots : IUI_ModelUpdate
    {
        public UI_ModelLots()
        {
           
        }

        private UI_ModelExternalLots externalLots = new UI_ModelExternalLots();
        private UI_ModelInternalLots internalLots = new UI_ModelInternalLots();

        public UI_ModelExternalLots ExternalLots { get { return externalLots; } }
        public UI_ModelInternalLots InternalLots { get { return internalLots; } }

        public void OnStaticDataReady(params object[] args)
        {
            externalLots.OnStaticDataReady();
            internalLots.OnStaticDataReady();
        }

        public void UpdateData(PData.PData data)
        {
        }

        private UI_ModelLot FindLot(string lotID)
        {
            // Null or empty IDs return null without querying either collection.
            if (string.IsNullOrEmpty(lotID)) return null;
            UI_ModelLot modelLot = externalLots[lotID];
            if (modelLot == null)
                modelLot = internalLots[lotID];
            return modelLot;
        }

        #region utils

        public UI_ModelLot this[string lotId]
        {
            get
            {
                return FindLot(lotId);
            }
        }

        /// <summary>
        /// Find in external and internal lots
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public bool FindLotOption(string productId, out UI_ModelLot lot, out UI_ModelLotOption lotOption)
        {
            if (externalLots.FindLotOption(productId, out lot, out lotOption))
                return true;
            if (internalLots.FindLotOption(productId, out lot, out lotOption))
                return true;
            // When neither collection matches, the out values are whatever the internal lookup
            // left in them.
            return false;
        }

        #endregion
    }
}
