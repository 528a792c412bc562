using System;
using System.Collections.Generic;
using System.Linq;
using ElbeRel.Model;
using ElbeRel.View;
using System.Data.Linq;

using static ElbeRel.Model.DocumentDefinition;
using System.Transactions;
using ElbeRel.Properties;
using log4net;

namespace ElbeRel.Presenter
{
    /*!
     \brief Klasa do tworzenia i zarządzania dokumentami tymczasowymi 
     * \details Klasa do tworzenia i zarządzania dokumentami tymczasowymi (pustymi). Dokumenty te są zazwyczaj tworzone w przypadku gdyby wcytanie danych zaczeło trawać dłużej, i podwójne
     * włączenie dokumentu nie było by potżądane
    */
    class SessionDocument:PresenterBase<IView>
    {
        /// <summary>
        /// Process-wide registry of open documents, created lazily with double-checked locking.
        /// </summary>
        private static SessionDocument _instance = null;
        private static readonly object _padlock = new object();

        public static SessionDocument Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_padlock)
                    {
                        if (_instance == null)
                        {
                            _instance = new SessionDocument();
                        }
                    }
                }
                return _instance;
            }
            // The public setter allows the instance to be replaced or reset to null. A null makes
            // the next get create a new one.
            set { _instance = value; }
        }

        private static ILog _logger = LogManager.GetLogger(typeof(SessionDocument));

        /// <summary>
        /// Local copy of the session rows opened by this client. It is used to tell our own open
        /// documents from ones left by other or stale clients.
        /// </summary>
        private List<UPRS_DocSession> _localList;

        private SessionDocument()
        {
            _localList = new List<UPRS_DocSession>();
        }

        /// <summary>
        /// Tworzy wpis o aktywnym dokumencie
        /// </summary>
        /// <param name="docID">ID dokumentu</param>
        /// <param name="docType">Typ dokumentu</param>
        /// <param name="clientGUID">GUID klienta który wywołał utworzenie wpisu</param>
        public void AddDocumentSession(int docID, short docType,Guid clientGUID)
        {
            try
            {
                using(TransactionScope ts = new TransactionScope())
                {
                    // The row always stores the GUID from the settings, never the clientGUID
                    // argument.
                    DataContext.UPRS_DocSession.InsertOnSubmit(new UPRS_DocSession { ID_Doc = docID, DocType = docType, Client = Properties.Settings.Default.ClientGUID});
                    DataContext.SubmitChanges();
                    // The local entry is added only after the insert is submitted, so the list
                    // does not hold rows that failed to save.
                    _localList.Add(new UPRS_DocSession { ID_Doc = docID, DocType = docType, Client = Properties.Settings.Default.ClientGUID });
                    ts.Complete();
                }
            }
            catch(TransactionAbortedException tEx)
            {
                _logger.Error(tEx.Message);
            }
        }

        /// <summary>
        /// Sprawdza czy jest aktywna sesja dokumentu
        /// </summary>
        /// <param name="docID">ID dokumentu</param>
        /// <param name="docType">Typ dokumentu</param>
        /// <returns></returns>
        public bool DocumentActive(int docID, short docType)
        {
            try
            {
                // SingleOrDefault throws if the same document has more than one session row. The
                // catch then reports the document as not active.
                var session = (from docs in DataContext.UPRS_DocSession
                              where docs.ID_Doc == docID & docs.DocType == docType
                              select docs).SingleOrDefault();

                if (session != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch(Exception ex)
            {
                _logger.Error(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Pobiera obiekt  sesi dokumnentu
        /// </summary>
        /// <param name="docID">ID dokumentu</param>
        /// <param name="docType">Typ dokumentu</param>
        /// <returns>Niepusty obiekt sesji dokumentu UPRS_DocSession gdy dostęp poprawny, w przeciwnym wypadku null</returns>
        public UPRS_DocSession GetDocumentActivity(int docID, short docType)
        {
            try
            {

                var docSession = (from doc in DataContext.UPRS_DocSession
                                where doc.ID_Doc == docID & doc.DocType == docType
                                select doc).SingleOrDefault();
                // If no row exists, docSession is null and reading it throws, so the method returns
                // null. Another client's row is returned, so the caller opens it read-only.
                if (docSession.Client != Properties.Settings.Default.ClientGUID || _localList.Exists(delegate(UPRS_DocSession doc)
                {
                    return doc.ID_Doc == docSession.ID_Doc && doc.DocType == docSession.DocType && doc.Client == docSession.Client;
                }))
                {

                    return docSession;
                }
                else
                {
                    // A row of this client with no local match is left from an earlier run, so
                    // it is taken as stale and removed, and the caller gets null.
                    RepairDocumentSession(docSession);
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Kasuje wpis sestji dokumentu na podstawie danych sesji
        /// </summary>
        /// <param name="docID">ID dokumentu</param>
        /// <param name="docType">Typ dokumentu</param>
        /// <param name="clientGuid">Guid klienta który utworzył sesję.</param>
        internal void DestroySession(int docID, short docType, Guid clientGuid)
        {
            try
            {
                // The delete uses the loaded row of these key values.
                UPRS_DocSession d = DataContext.UPRS_DocSession.Single(s => s.ID_Doc == docID && s.DocType == docType && s.Client == clientGuid);
                DataContext.UPRS_DocSession.DeleteOnSubmit(d);
                DataContext.SubmitChanges();
                // Remove finds the entry only if UPRS_DocSession equality matches on these values.
                // With reference equality this new object is never in the list.
                _localList.Remove(new UPRS_DocSession { ID_Doc = docID, DocType = docType, Client = clientGuid });
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);

            }
        }

        /// <summary>
        /// <see cref="DestroySession(int,short,Guid)"/>
        /// </summary>
        /// <param name="docSession">Kasuje wpis sestji dokumentu na podstawie danych sesji z obiektu</param>
        internal void DestroySession(UPRS_DocSession docSession)
        {
            try
            {
                DataContext.UPRS_DocSession.DeleteOnSubmit(docSession);
                DataContext.SubmitChanges();
                _localList.Remove(new UPRS_DocSession { ID_Doc = docSession.ID_Doc, DocType = docSession.DocType, Client = docSession.Client });
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);

            }
        }

        /// <summary>
        /// Usuwa dane o nieaktywnych dokumentach
        /// </summary>
        /// <param name="doc"></param>
        public void RepairDocumentSession(UPRS_DocSession doc)
        {
            try
            {
                DataContext.UPRS_DocSession.DeleteOnSubmit(doc);
                DataContext.SubmitChanges();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
            }
        }
    }
}
