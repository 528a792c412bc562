using System;
using ElbeRel.Model;
using ElbeRel.Properties;
using ElbeRel.View;

namespace ElbeRel.Presenter
{
    /// <summary>
    /// Ties a presenter's lifetime to its view. When the view is disposed, the presenter is
    /// disposed, and so is its data context.
    /// </summary>
    public abstract class PresenterBase<TView> : IPresenter, IDisposable where TView : IView
    {
        private TView _view;
        public TView View
        {
            get { return _view; }
            set
            {
                _view = value;
                _view.Load += (s,e) =>
                {
                    OnViewLoaded();
                };
                _view.Disposed += (s, e) =>
                    {
                        Dispose();
                    };
            }
        }

        protected virtual void OnViewLoaded()
        {
        }

        public virtual void Dispose()
        {
            if (_dataContext != null)
            {
                _dataContext.Dispose();
            }
        }

        public Func<UPRSDataContext> CreateDataContext { private get; set; }

        private UPRSDataContext _dataContext;
        /// <summary>
        /// Created on first use, by CreateDataContext when it is set, and kept for the presenter's
        /// lifetime, so all queries from one presenter share one context. Dispose releases it only
        /// if it was ever created.
        /// </summary>
        protected UPRSDataContext DataContext
        {
            get
            {
                if (_dataContext == null)
                {
                    _dataContext = CreateDataContext != null ? CreateDataContext() : new UPRSDataContext(Properties.Settings.Default.VDRSConnectionString);
                }
                return _dataContext;
            }
        }
    }
}
