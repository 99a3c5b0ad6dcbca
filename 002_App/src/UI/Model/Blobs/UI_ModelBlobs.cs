using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using UI.Model.Common;



namespace UI.Model.Blobs {
    
    /// <summary>
    /// UI-модель списка типов блобов
    /// </summary>
    public class UI_ModelBlobs : IUI_ModelUpdate, IDisposable {
        
        /// Выбранный блоб
        UI_ModelBlob selectedBlob = null;
        
        /// Контейнер по идентификаторам типов блобов
        UI_ModelContainer<uint, UI_ModelBlob> blobs = new UI_ModelContainer<uint, UI_ModelBlob>();



        /// <summary>
        /// Конструктор
        /// </summary>
        public UI_ModelBlobs() { }
        
        /// <summary>
        /// Контейнер по идентификаторам типов блобов
        /// </summary>
        public IUI_ModelContainer<uint, UI_ModelBlob> Blobs { get { return blobs; } }



        /// <summary>
        /// Событие при готовности контейнера (вызывает обработчик сразу, если контейнер уже готов)
        /// </summary>
        public event Action<IList<UI_ModelBlob>> WhenBlobListChangedEvent {
            // A new handler is called at once with the current list. Before static data is ready
            // that list is empty, and OnStaticDataReady calls it again once it is filled.
            add {
                whenBlobListChangedEvent += value;
                value(blobs.Values);
            }
            remove { whenBlobListChangedEvent -= value; }
        }
        /// <summary>
        /// Событие при готовности контейнера
        /// </summary>
        event Action<IList<UI_ModelBlob>> whenBlobListChangedEvent;
        
        /// <summary>
        /// Событие при смене выбранной модели
        /// </summary>
        public event Action<UI_ModelBlob> WhenSelectedBlobChangedEvent {
            // A new handler gets the current selection immediately, but only when one exists.
            add {
                OnSelectedBlobChangedEvent += value;
                if (SelectedBlob != null) value(SelectedBlob);
            }
            remove { OnSelectedBlobChangedEvent -= value; }
        }
        /// <summary>
        /// Событие при смене выбранной модели
        /// </summary>
        public event Action<UI_ModelBlob> OnSelectedBlobChangedEvent;

        /// <summary>
        /// Выбранный блоб
        /// </summary>
        public UI_ModelBlob SelectedBlob {
            get {
                return selectedBlob;
            }

            set {
                if (selectedBlob == value)
                    return;
                
                // The outgoing type ID is stored as the previous selection. Nothing is written
                // when there was no earlier selection.
                if (selectedBlob != null) PlayerPrefs.SetInt("PrevSelectedBlobTypeID", (int)selectedBlob.BlobTypeID);
                selectedBlob = value;
                // Handlers can read SelectedBlob and already see the new value, because the field
                // is assigned first.
                if (OnSelectedBlobChangedEvent != null)
                    OnSelectedBlobChangedEvent(value);
                
                // The chosen type ID is written and saved right away, so it is remembered between
                // sessions. The uint ID is cast to int for PlayerPrefs.
                if (value != null) PlayerPrefs.SetInt("SelectedBlobTypeID", (int)value.BlobTypeID);
                PlayerPrefs.Save();
            }
        }
        
        /// <summary>
        /// Деструктор
        /// </summary>
        ~UI_ModelBlobs() {  Dispose();  }
        
        /// <summary>
        /// Высвобождение ресурсов
        /// </summary>
        public void Dispose() {
            foreach (var blob in blobs.Values)
                blob.Dispose();
        }
        
        /// <summary>
        /// Прослушивание конфигурации при её готовности
        /// </summary>
        /// <param name="args">Агрументы [IConfigurator] - статические данные</param>
        public void OnStaticDataReady(params object[] args) {
            // One model is created per configured blob type, keyed by its type ID.
            foreach (var blob in ScriptableSingleton<App.Game.GameConfigurator>.Instance.Blobs) {
                var model = new UI_ModelBlob(blob.Key, blob.Value);
                blobs.Add(blob.Key, model);
            }
            
            if (whenBlobListChangedEvent != null)
                whenBlobListChangedEvent(blobs.Values);
        }
        
        /// <summary>
        /// Обновление UI-модели по локальной копии данных пользователя
        /// </summary>
        /// <param name="pdata"></param>
        public void UpdateData(PData.PData pdata)
        {
            // Without inventory data the models keep their current state and no pre/post hooks
            // run.
            if (pdata.Inventory == null || pdata.Inventory.Blobs == null)
                return;
            
            // Every model gets PreUpdateData before the container applies the inventory and
            // PostUpdateData after it, so each model sees the whole update as one pass.
            foreach (var blob in Blobs.Values)
                blob.PreUpdateData();
            
            blobs.UpdateData(pdata, pdata.Inventory.Blobs, UI_ModelBlob.BlobsUpdateStrategy);
            
            foreach (var blob in Blobs.Values)
                blob.PostUpdateData();
        }

        #region Helpers

        /// <summary>
        /// Есть ли блоб данного типа в коллекции
        /// </summary>
        /// <param name="blobTypeID">Тип блоба</param>
        /// <returns>Наличие блоба в коллекции</returns>
        public bool IsBlobAvailable(uint blobTypeID) {
            // A type counts only when its model exists and reports IsAvailable. Unknown IDs give
            // false.
            return blobs.Any(x => x.BlobTypeID == blobTypeID && x.IsAvailable);
        }

        /// <summary>
        /// Кол-во доступных блобов
        /// </summary>
        /// <returns>Кол-во блобов, доступных пользователю</returns>
        public int GetAvailableBlobsCount() {
            var count = 0;
            foreach (var blob in Blobs.Values)
                if (blob.IsAvailable)
                    count++;
            return count;
        }
        
        #endregion
    }
}
