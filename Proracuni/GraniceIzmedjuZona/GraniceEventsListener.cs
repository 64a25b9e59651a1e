/*
 * Keeps a single, lazily created listener that hooks one handler onto the change events of the
 * building-part, opening and zone-boundary collections, so that any of those changes makes the
 * zone calculation refresh the zone envelope. Getting Instance creates and subscribes the listener
 * on first use. DisposeListener detaches the handler and clears the instance, so a later Instance
 * access builds and subscribes a new one.
 */
using Proracuni.GradjevniDijelovi;
using Proracuni.Otvori;
using System;

namespace Proracuni.GraniceIzmedjuZona
{
    public class GraniceEventsListener
    {
        #region Private Fields
        /// <summary>
        /// Null until Instance is first read, and null again after DisposeListener.
        /// </summary>
        private static GraniceEventsListener instance;
        #endregion Private Fields

        #region private Constructor

        private GraniceEventsListener()
        {
            // Subscribing in the constructor means any listener handed out by Instance is already
            // wired, and reusing the cached instance avoids attaching the handler twice.
            SubscribeEvents();
        }
        #endregion private Constructor

        #region Public Properties
        public static GraniceEventsListener Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GraniceEventsListener();
                }
                return instance;
            }
        }

        #endregion Public Properties

        #region Private Methods

        private void SubscribeEvents()
        {
            // Every event here routes to the same handler, so any kind of change triggers the same
            // full refresh. Reading each collection's Instance may create that collection if it
            // does not exist yet.
            GradjevniDioCollection.Instance.ChkOplosjeChanged += new EventHandler(ChkOplosjeChanged);
            GradjevniDioCollection.Instance.PovrsinaChanged += new EventHandler(ChkOplosjeChanged);
            GradjevniDioCollection.Instance.CollectionChanged += new EventHandler(ChkOplosjeChanged);

            OtvorCollection.Instance.ChkOplosjeChanged += new EventHandler(ChkOplosjeChanged);
            OtvorCollection.Instance.BrojOtvoraChanged += new EventHandler(ChkOplosjeChanged);
            OtvorCollection.Instance.PlostinaWChanged += new EventHandler(ChkOplosjeChanged);
            OtvorCollection.Instance.CollectionChanged += new EventHandler(ChkOplosjeChanged);

            GranicaIzmedjuZonaCollection.Instance.ChkOplosjeChanged += new EventHandler(ChkOplosjeChanged);
            GranicaIzmedjuZonaCollection.Instance.OtvorGradjevniDioChanged += new EventHandler(ChkOplosjeChanged);
            GranicaIzmedjuZonaCollection.Instance.GranicaSuceljaChanged += new EventHandler(ChkOplosjeChanged);
            GranicaIzmedjuZonaCollection.Instance.CollectionChanged += new EventHandler(ChkOplosjeChanged);
        }

        private void UnsubscribeEvents()
        {
            // The IsNull checks let unsubscription skip a collection that is gone, instead of
            // recreating it through Instance just to detach.
            if (!GradjevniDioCollection.IsNull())
            {
                GradjevniDioCollection.Instance.ChkOplosjeChanged -= ChkOplosjeChanged;
                GradjevniDioCollection.Instance.PovrsinaChanged -= ChkOplosjeChanged;
                GradjevniDioCollection.Instance.CollectionChanged -= ChkOplosjeChanged;
            }

            if (!OtvorCollection.IsNull())
            {
                OtvorCollection.Instance.ChkOplosjeChanged -= ChkOplosjeChanged;
                OtvorCollection.Instance.BrojOtvoraChanged -= ChkOplosjeChanged;
                OtvorCollection.Instance.PlostinaWChanged -= ChkOplosjeChanged;
                OtvorCollection.Instance.CollectionChanged -= ChkOplosjeChanged;
            }

            if (!GranicaIzmedjuZonaCollection.IsNull())
            {
                GranicaIzmedjuZonaCollection.Instance.ChkOplosjeChanged -= ChkOplosjeChanged;
                GranicaIzmedjuZonaCollection.Instance.OtvorGradjevniDioChanged -= ChkOplosjeChanged;
                GranicaIzmedjuZonaCollection.Instance.GranicaSuceljaChanged -= ChkOplosjeChanged;
                GranicaIzmedjuZonaCollection.Instance.CollectionChanged -= ChkOplosjeChanged;
            }
        }

        #endregion Private Methods

        #region Public Methods

        public void DisposeListener()
        {
            UnsubscribeEvents();
            // With the field cleared, the next Instance access creates a fresh listener that
            // subscribes again.
            instance = null;
            GC.Collect();
        }
        public static bool IsNull()
        {
            return instance == null;
        }

        private void ChkOplosjeChanged(object sender, EventArgs e)
        {
            // Sender and event data are ignored; the whole zone envelope is recomputed rather than
            // updated for the specific change.
            ProracunManager.Instance.ProracunZone.RefreshOplosjeZona();
        }
        #endregion Public Methods
    }

}
