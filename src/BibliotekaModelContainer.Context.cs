/*
 * Gives the library web application typed Entity Framework access to one database model: entity
 * sets to query and change, and stored procedures run through function imports. Each entity set
 * property creates its ObjectSet on first read and caches it in a private field, so the same
 * context returns the same set each time. Each function import wraps its arguments in
 * ObjectParameter objects named after the procedure's parameters. A null argument becomes a typed
 * parameter with no value. It then runs the procedure by its import name and returns the typed
 * rows. The three constructors differ only in how the connection is found; all use one container
 * name.
 */
namespace BibliotekaWeb.DAL
{
    using System;
    using System.Data.Objects;
    using System.Data.EntityClient;
    using BibliotekaWeb.ObjectModel;
    
    /// <summary>
    /// Entity Framework object context for the library model. Changes made through its sets are
    /// tracked until SaveChanges on the base ObjectContext writes them. One instance keeps its own
    /// cache of sets and tracked objects, so create one per unit of work.
    /// </summary>
    public class BibliotekaModelContainer : ObjectContext
    {
        /// <summary>
        /// Uses the "name=" form of an entity connection string, which tells Entity Framework to
        /// look up a connection string entry with this name in the application configuration. If no
        /// such entry exists, opening the connection fails.
        /// </summary>
        public const string ConnectionString = "name=BibliotekaModelContainer";
        /// <summary>
        /// Default entity container name passed to every base constructor. The short names given to
        /// CreateObjectSet and ExecuteFunction are resolved inside this container, so it must match
        /// the container declared in the conceptual model.
        /// </summary>
        public const string ContainerName = "BibliotekaModelContainer";
    
        #region Constructors
    
        /// <summary>
        /// Resolves the connection through the configuration entry named in ConnectionString.
        /// </summary>
        public BibliotekaModelContainer()
            : base(ConnectionString, ContainerName)
        {
        }
    
        /// <summary>
        /// Accepts either a full entity connection string or another "name=" lookup. The container
        /// name stays fixed, so the model it points to must still declare that container.
        /// </summary>
        public BibliotekaModelContainer(string connectionString)
            : base(connectionString, ContainerName)
        {
        }
    
        /// <summary>
        /// Uses a connection built by the caller, for example to share one EntityConnection between
        /// code paths. Its metadata must describe the same container.
        /// </summary>
        public BibliotekaModelContainer(EntityConnection connection)
            : base(connection, ContainerName)
        {
        }

        #endregion

        #region ObjectSet Properties
    
        /// <summary>
        /// Entity set property: the first read calls CreateObjectSet with the set name and keeps
        /// the result. Later reads on the same context return that same instance. Every set
        /// property below repeats this pattern with its own field and set name.
        /// </summary>
        public ObjectSet<KORISNICI> KORISNICIs
        {
            // The string must equal the entity set name in the container, not the CLR type name.
            // For example, the type KORISNICI maps to the set "KORISNICIs". If the name does not
            // match, the first read of this property fails.
            get { return _kORISNICIs  ?? (_kORISNICIs = CreateObjectSet<KORISNICI>("KORISNICIs")); }
        }
        /// <summary>
        /// Stays null until the property is first read. Only the getter assigns it.
        /// </summary>
        private ObjectSet<KORISNICI> _kORISNICIs;
    
        /// <summary>
        /// Lazily created set of SERIAL_REQUEST entities, cached after the first read.
        /// </summary>
        public ObjectSet<SERIAL_REQUEST> SERIAL_REQUESTs
        {
            get { return _sERIAL_REQUESTs  ?? (_sERIAL_REQUESTs = CreateObjectSet<SERIAL_REQUEST>("SERIAL_REQUESTs")); }
        }
        private ObjectSet<SERIAL_REQUEST> _sERIAL_REQUESTs;
    
        public ObjectSet<REGISTRATION_INFO> REGISTRATION_INFOs
        {
            get { return _rEGISTRATION_INFOs  ?? (_rEGISTRATION_INFOs = CreateObjectSet<REGISTRATION_INFO>("REGISTRATION_INFOs")); }
        }
        private ObjectSet<REGISTRATION_INFO> _rEGISTRATION_INFOs;
    
        /// <summary>
        /// The set name is the type name with an "s" added, following the same convention as the
        /// other sets.
        /// </summary>
        public ObjectSet<PRIJEDLOZI_POHVALE_KRITIKE> PRIJEDLOZI_POHVALE_KRITIKEs
        {
            get { return _pRIJEDLOZI_POHVALE_KRITIKEs  ?? (_pRIJEDLOZI_POHVALE_KRITIKEs = CreateObjectSet<PRIJEDLOZI_POHVALE_KRITIKE>("PRIJEDLOZI_POHVALE_KRITIKEs")); }
        }
        private ObjectSet<PRIJEDLOZI_POHVALE_KRITIKE> _pRIJEDLOZI_POHVALE_KRITIKEs;
    
        /// <summary>
        /// Entity set of ERROR_LOG rows. Objects added here are inserted only when the context
        /// saves changes.
        /// </summary>
        public ObjectSet<ERROR_LOG> ERROR_LOGs
        {
            get { return _eRROR_LOGs  ?? (_eRROR_LOGs = CreateObjectSet<ERROR_LOG>("ERROR_LOGs")); }
        }
        private ObjectSet<ERROR_LOG> _eRROR_LOGs;
    
        public ObjectSet<VIJESTI> VIJESTIs
        {
            get { return _vIJESTIs  ?? (_vIJESTIs = CreateObjectSet<VIJESTI>("VIJESTIs")); }
        }
        private ObjectSet<VIJESTI> _vIJESTIs;

        /// <summary>
        /// Lowercase names are used as they stand. The set name "access_rights" must match the
        /// model exactly, including case.
        /// </summary>
        public ObjectSet<access_right> access_rights
        {
            get { return _access_rights  ?? (_access_rights = CreateObjectSet<access_right>("access_rights")); }
        }
        private ObjectSet<access_right> _access_rights;
    
        public ObjectSet<functionality> functionalities
        {
            get { return _functionalities  ?? (_functionalities = CreateObjectSet<functionality>("functionalities")); }
        }
        private ObjectSet<functionality> _functionalities;
    
        /// <summary>
        /// Set of user entities. Queries against it are built lazily and run when enumerated, not
        /// when the property is read.
        /// </summary>
        public ObjectSet<user> users
        {
            get { return _users  ?? (_users = CreateObjectSet<user>("users")); }
        }
        private ObjectSet<user> _users;
    
        public ObjectSet<user_group> user_groups
        {
            get { return _user_groups  ?? (_user_groups = CreateObjectSet<user_group>("user_groups")); }
        }
        private ObjectSet<user_group> _user_groups;
    
        /// <summary>
        /// Set of user_in_group entities, created on first access like the others.
        /// </summary>
        public ObjectSet<user_in_group> user_in_groups
        {
            get { return _user_in_groups  ?? (_user_in_groups = CreateObjectSet<user_in_group>("user_in_groups")); }
        }
        private ObjectSet<user_in_group> _user_in_groups;
    
        public ObjectSet<user_activity_log> user_activity_logs
        {
            get { return _user_activity_logs  ?? (_user_activity_logs = CreateObjectSet<user_activity_log>("user_activity_logs")); }
        }
        private ObjectSet<user_activity_log> _user_activity_logs;
    
        /// <summary>
        /// Set of CLANOVI entities, cached per context.
        /// </summary>
        public ObjectSet<CLANOVI> CLANOVIs
        {
            get { return _cLANOVIs  ?? (_cLANOVIs = CreateObjectSet<CLANOVI>("CLANOVIs")); }
        }
        private ObjectSet<CLANOVI> _cLANOVIs;
    
        public ObjectSet<CLANOVI_CLANSTVA> CLANOVI_CLANSTVAs
        {
            get { return _cLANOVI_CLANSTVAs  ?? (_cLANOVI_CLANSTVAs = CreateObjectSet<CLANOVI_CLANSTVA>("CLANOVI_CLANSTVAs")); }
        }
        private ObjectSet<CLANOVI_CLANSTVA> _cLANOVI_CLANSTVAs;
    
        public ObjectSet<DEZIDERATI> DEZIDERATIs
        {
            get { return _dEZIDERATIs  ?? (_dEZIDERATIs = CreateObjectSet<DEZIDERATI>("DEZIDERATIs")); }
        }
        private ObjectSet<DEZIDERATI> _dEZIDERATIs;
    
        public ObjectSet<KASNJENJA> KASNJENJAs
        {
            get { return _kASNJENJAs  ?? (_kASNJENJAs = CreateObjectSet<KASNJENJA>("KASNJENJAs")); }
        }
        private ObjectSet<KASNJENJA> _kASNJENJAs;
    
        public ObjectSet<POSUDBE> POSUDBEs
        {
            get { return _pOSUDBEs  ?? (_pOSUDBEs = CreateObjectSet<POSUDBE>("POSUDBEs")); }
        }
        private ObjectSet<POSUDBE> _pOSUDBEs;
    
        /// <summary>
        /// The vw-prefixed sets are read through the same CreateObjectSet pattern as the tables.
        /// Whether they can be saved back depends on their mapping in the model.
        /// </summary>
        public ObjectSet<vwCheckout> vwCheckouts
        {
            get { return _vwCheckouts  ?? (_vwCheckouts = CreateObjectSet<vwCheckout>("vwCheckouts")); }
        }
        private ObjectSet<vwCheckout> _vwCheckouts;
    
        public ObjectSet<KATALOSKI_LISTICI> KATALOSKI_LISTICIs
        {
            get { return _kATALOSKI_LISTICIs  ?? (_kATALOSKI_LISTICIs = CreateObjectSet<KATALOSKI_LISTICI>("KATALOSKI_LISTICIs")); }
        }
        private ObjectSet<KATALOSKI_LISTICI> _kATALOSKI_LISTICIs;
    
        /// <summary>
        /// Set named "vwLibraryMaterials". The getter caches it in _vwLibraryMaterials.
        /// </summary>
        public ObjectSet<vwLibraryMaterial> vwLibraryMaterials
        {
            get { return _vwLibraryMaterials  ?? (_vwLibraryMaterials = CreateObjectSet<vwLibraryMaterial>("vwLibraryMaterials")); }
        }
        private ObjectSet<vwLibraryMaterial> _vwLibraryMaterials;

        public ObjectSet<vwLibraryMember> vwLibraryMembers
        {
            get { return _vwLibraryMembers  ?? (_vwLibraryMembers = CreateObjectSet<vwLibraryMember>("vwLibraryMembers")); }
        }
        private ObjectSet<vwLibraryMember> _vwLibraryMembers;
    
        /// <summary>
        /// Each analysis set is an independent ObjectSet. Reading one does not create the others.
        /// </summary>
        public ObjectSet<vwAnalysisActivityByMember> vwAnalysisActivityByMembers
        {
            get { return _vwAnalysisActivityByMembers  ?? (_vwAnalysisActivityByMembers = CreateObjectSet<vwAnalysisActivityByMember>("vwAnalysisActivityByMembers")); }
        }
        private ObjectSet<vwAnalysisActivityByMember> _vwAnalysisActivityByMembers;
    
        public ObjectSet<vwAnalysisActivityByAuthor> vwAnalysisActivityByAuthors
        {
            get { return _vwAnalysisActivityByAuthors  ?? (_vwAnalysisActivityByAuthors = CreateObjectSet<vwAnalysisActivityByAuthor>("vwAnalysisActivityByAuthors")); }
        }
        private ObjectSet<vwAnalysisActivityByAuthor> _vwAnalysisActivityByAuthors;
    
        public ObjectSet<vwAnalysisActivityByMemberGroup> vwAnalysisActivityByMemberGroups
        {
            get { return _vwAnalysisActivityByMemberGroups  ?? (_vwAnalysisActivityByMemberGroups = CreateObjectSet<vwAnalysisActivityByMemberGroup>("vwAnalysisActivityByMemberGroups")); }
        }
        private ObjectSet<vwAnalysisActivityByMemberGroup> _vwAnalysisActivityByMemberGroups;
    
        public ObjectSet<vwAnalysisActivityByTitle> vwAnalysisActivityByTitles
        {
            get { return _vwAnalysisActivityByTitles  ?? (_vwAnalysisActivityByTitles = CreateObjectSet<vwAnalysisActivityByTitle>("vwAnalysisActivityByTitles")); }
        }
        private ObjectSet<vwAnalysisActivityByTitle> _vwAnalysisActivityByTitles;
    
        /// <summary>
        /// Set of vwLibraryActivityLog entities, created on first read.
        /// </summary>
        public ObjectSet<vwLibraryActivityLog> vwLibraryActivityLogs
        {
            get { return _vwLibraryActivityLogs  ?? (_vwLibraryActivityLogs = CreateObjectSet<vwLibraryActivityLog>("vwLibraryActivityLogs")); }
        }
        private ObjectSet<vwLibraryActivityLog> _vwLibraryActivityLogs;
    
        public ObjectSet<CONNECTION_INFO> CONNECTION_INFOs
        {
            get { return _cONNECTION_INFOs  ?? (_cONNECTION_INFOs = CreateObjectSet<CONNECTION_INFO>("CONNECTION_INFOs")); }
        }
        private ObjectSet<CONNECTION_INFO> _cONNECTION_INFOs;
    
        /// <summary>
        /// Set of REGISTRATION_EXCEEDED entities. The set name again adds a plain "s" to the type
        /// name.
        /// </summary>
        public ObjectSet<REGISTRATION_EXCEEDED> REGISTRATION_EXCEEDEDs
        {
            get { return _rEGISTRATION_EXCEEDEDs  ?? (_rEGISTRATION_EXCEEDEDs = CreateObjectSet<REGISTRATION_EXCEEDED>("REGISTRATION_EXCEEDEDs")); }
        }
        private ObjectSet<REGISTRATION_EXCEEDED> _rEGISTRATION_EXCEEDEDs;
    
        public ObjectSet<KANTONI> KANTONIs
        {
            get { return _kANTONIs  ?? (_kANTONIs = CreateObjectSet<KANTONI>("KANTONIs")); }
        }
        private ObjectSet<KANTONI> _kANTONIs;

        public ObjectSet<KORISNICI_GRUPE> KORISNICI_GRUPEs
        {
            get { return _kORISNICI_GRUPEs  ?? (_kORISNICI_GRUPEs = CreateObjectSet<KORISNICI_GRUPE>("KORISNICI_GRUPEs")); }
        }
        private ObjectSet<KORISNICI_GRUPE> _kORISNICI_GRUPEs;
    
        /// <summary>
        /// The set name "user_librarys" keeps the plain "s" suffix. Any query or mapping that
        /// refers to the set by name must use this exact spelling.
        /// </summary>
        public ObjectSet<user_library> user_librarys
        {
            get { return _user_librarys  ?? (_user_librarys = CreateObjectSet<user_library>("user_librarys")); }
        }
        private ObjectSet<user_library> _user_librarys;
    
        public ObjectSet<vwTitlesAuthor> vwTitlesAuthors
        {
            get { return _vwTitlesAuthors  ?? (_vwTitlesAuthors = CreateObjectSet<vwTitlesAuthor>("vwTitlesAuthors")); }
        }
        private ObjectSet<vwTitlesAuthor> _vwTitlesAuthors;
    
        public ObjectSet<vwDelay> vwDelays
        {
            get { return _vwDelays  ?? (_vwDelays = CreateObjectSet<vwDelay>("vwDelays")); }
        }
        private ObjectSet<vwDelay> _vwDelays;
    
        public ObjectSet<vwDesiderat> vwDesiderats
        {
            get { return _vwDesiderats  ?? (_vwDesiderats = CreateObjectSet<vwDesiderat>("vwDesiderats")); }
        }
        private ObjectSet<vwDesiderat> _vwDesiderats;
    
        public ObjectSet<vwUserFeedback> vwUserFeedbacks
        {
            get { return _vwUserFeedbacks  ?? (_vwUserFeedbacks = CreateObjectSet<vwUserFeedback>("vwUserFeedbacks")); }
        }
        private ObjectSet<vwUserFeedback> _vwUserFeedbacks;
    
        /// <summary>
        /// Here the property name is vwSearches, but the set name passed in is "vwSearches". The
        /// string, not the property name, is what must match the model.
        /// </summary>
        public ObjectSet<vwSearch> vwSearches
        {
            get { return _vwSearches  ?? (_vwSearches = CreateObjectSet<vwSearch>("vwSearches")); }
        }
        private ObjectSet<vwSearch> _vwSearches;
    
        /// <summary>
        /// The property, the set name and the entity type all share the name generated_serials.
        /// Inside the class, the bare name refers to the property, while the generic argument
        /// refers to the type.
        /// </summary>
        public ObjectSet<generated_serials> generated_serials
        {
            get { return _generated_serials  ?? (_generated_serials = CreateObjectSet<generated_serials>("generated_serials")); }
        }
        private ObjectSet<generated_serials> _generated_serials;
    
        /// <summary>
        /// This is the last entity set. Its cached field is initialised on first access, like every
        /// set above.
        /// </summary>
        public ObjectSet<vwProcessingHronology> vwProcessingHronologies
        {
            get { return _vwProcessingHronologies  ?? (_vwProcessingHronologies = CreateObjectSet<vwProcessingHronology>("vwProcessingHronologies")); }
        }
        private ObjectSet<vwProcessingHronology> _vwProcessingHronologies;

        #endregion

        #region Function Imports
    
        /// <summary>
        /// Function import pattern: the argument is wrapped in an ObjectParameter whose name must
        /// equal the procedure parameter declared in the model. ExecuteFunction then runs the
        /// procedure when called and returns an ObjectResult, which can be enumerated only once.
        /// </summary>
        public ObjectResult<spKorisniciGetAll_Result> spKorisniciGetAll(string iD_BIBLIOTEKE)
        {
            // A null string cannot carry its own type. The second ObjectParameter constructor
            // therefore sends a string-typed parameter with no value, so the procedure still
            // receives ID_BIBLIOTEKE, as a database null.
            var iD_BIBLIOTEKEParameter = iD_BIBLIOTEKE != null ?
                new ObjectParameter("ID_BIBLIOTEKE", iD_BIBLIOTEKE) :
                new ObjectParameter("ID_BIBLIOTEKE", typeof(string));
    
            // The first argument is the function import name inside the container. Each result row
            // is materialised as a spKorisniciGetAll_Result.
            return ExecuteFunction<spKorisniciGetAll_Result>("spKorisniciGetAll", iD_BIBLIOTEKEParameter);
        }
    
        /// <summary>
        /// Procedure with no parameters: it is executed directly by its import name.
        /// </summary>
        public ObjectResult<spSerialRequestGetAll_Result> spSerialRequestGetAll()
        {
            return ExecuteFunction<spSerialRequestGetAll_Result>("spSerialRequestGetAll");
        }
    
        /// <summary>
        /// ID is sent as a string. When it is null, the procedure receives a null ID and which rows
        /// come back is decided in the procedure.
        /// </summary>
        public ObjectResult<spRegistrationInfoGetByID_Result> spRegistrationInfoGetByID(string iD)
        {
            var iDParameter = iD != null ?
                new ObjectParameter("ID", iD) :
                new ObjectParameter("ID", typeof(string));
    
            return ExecuteFunction<spRegistrationInfoGetByID_Result>("spRegistrationInfoGetByID", iDParameter);
        }
    
        /// <summary>
        /// Same single-ID pattern as spRegistrationInfoGetByID, returning
        /// spUserFeedbackGetByID_Result rows.
        /// </summary>
        public ObjectResult<spUserFeedbackGetByID_Result> spUserFeedbackGetByID(string iD)
        {
            var iDParameter = iD != null ?
                new ObjectParameter("ID", iD) :
                new ObjectParameter("ID", typeof(string));
    
            return ExecuteFunction<spUserFeedbackGetByID_Result>("spUserFeedbackGetByID", iDParameter);
        }
    
        /// <summary>
        /// Same single-ID pattern for the error log procedure. Null is forwarded as a typed
        /// database null.
        /// </summary>
        public ObjectResult<spErrorLogGetByID_Result> spErrorLogGetByID(string iD)
        {
            var iDParameter = iD != null ?
                new ObjectParameter("ID", iD) :
                new ObjectParameter("ID", typeof(string));
    
            return ExecuteFunction<spErrorLogGetByID_Result>("spErrorLogGetByID", iDParameter);
        }
    
        /// <summary>
        /// Runs spNewsGetAll with no arguments. The returned result must be enumerated before the
        /// context is disposed.
        /// </summary>
        public ObjectResult<spNewsGetAll_Result> spNewsGetAll()
        {
            return ExecuteFunction<spNewsGetAll_Result>("spNewsGetAll");
        }
    
        /// <summary>
        /// Nullable integer variant: HasValue decides between a parameter with the value and an
        /// int-typed one with none. For example, iD = 5 sends ID = 5, while iD = null sends an
        /// int-typed ID with no value.
        /// </summary>
        public ObjectResult<spUserGetByGroupID_Result> spUserGetByGroupID(Nullable<int> iD)
        {
            var iDParameter = iD.HasValue ?
                new ObjectParameter("ID", iD) :
                new ObjectParameter("ID", typeof(int));
    
            return ExecuteFunction<spUserGetByGroupID_Result>("spUserGetByGroupID", iDParameter);
        }
    
        /// <summary>
        /// Parameterless import returning spUserGroupGetAll_Result rows.
        /// </summary>
        public ObjectResult<spUserGroupGetAll_Result> spUserGroupGetAll()
        {
            return ExecuteFunction<spUserGroupGetAll_Result>("spUserGroupGetAll");
        }

        /// <summary>
        /// Parameterless import returning spFunctionalityGetAll_Result rows.
        /// </summary>
        public ObjectResult<spFunctionalityGetAll_Result> spFunctionalityGetAll()
        {
            return ExecuteFunction<spFunctionalityGetAll_Result>("spFunctionalityGetAll");
        }

        /// <summary>
        /// UserID is sent as an int, or as an int-typed null when userID has no value.
        /// </summary>
        public ObjectResult<spUserInGroupGetByUserID_Result> spUserInGroupGetByUserID(Nullable<int> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            return ExecuteFunction<spUserInGroupGetByUserID_Result>("spUserInGroupGetByUserID", userIDParameter);
        }
    
        /// <summary>
        /// Same nullable-int pattern, with the parameter named UserGroupID.
        /// </summary>
        public ObjectResult<spAccessRightGetByUserGroupID_Result> spAccessRightGetByUserGroupID(Nullable<int> userGroupID)
        {
            var userGroupIDParameter = userGroupID.HasValue ?
                new ObjectParameter("UserGroupID", userGroupID) :
                new ObjectParameter("UserGroupID", typeof(int));
    
            return ExecuteFunction<spAccessRightGetByUserGroupID_Result>("spAccessRightGetByUserGroupID", userGroupIDParameter);
        }
    
        /// <summary>
        /// LibraryID is a string here, unlike the int user IDs above, so the check is against null
        /// rather than HasValue.
        /// </summary>
        public ObjectResult<spMembersGetByLibraryID_Result> spMembersGetByLibraryID(string libraryID)
        {
            var libraryIDParameter = libraryID != null ?
                new ObjectParameter("LibraryID", libraryID) :
                new ObjectParameter("LibraryID", typeof(string));
    
            return ExecuteFunction<spMembersGetByLibraryID_Result>("spMembersGetByLibraryID", libraryIDParameter);
        }
    
        /// <summary>
        /// Each of the four arguments is checked on its own, so any subset may be passed as
        /// database nulls. For example, giving only libraryID and memberID sends MembershipName and
        /// DateFrom with no value. The parameter names must match the import; the procedure decides
        /// what a null filter means.
        /// </summary>
        public ObjectResult<spMembershipGetByIDs_Result> spMembershipGetByIDs(string libraryID, string memberID, string membershipName, Nullable<System.DateTime> dateFrom)
        {
            var libraryIDParameter = libraryID != null ?
                new ObjectParameter("LibraryID", libraryID) :
                new ObjectParameter("LibraryID", typeof(string));
    
            var memberIDParameter = memberID != null ?
                new ObjectParameter("MemberID", memberID) :
                new ObjectParameter("MemberID", typeof(string));
    
            var membershipNameParameter = membershipName != null ?
                new ObjectParameter("MembershipName", membershipName) :
                new ObjectParameter("MembershipName", typeof(string));
    
            // DateTime is a value type, so the nullable's HasValue is tested. The placeholder is
            // typed as System.DateTime so the procedure parameter keeps its date type when empty.
            var dateFromParameter = dateFrom.HasValue ?
                new ObjectParameter("DateFrom", dateFrom) :
                new ObjectParameter("DateFrom", typeof(System.DateTime));
    
            // The four parameters are passed together in one call. The ObjectResult holds the rows
            // produced by that single execution.
            return ExecuteFunction<spMembershipGetByIDs_Result>("spMembershipGetByIDs", libraryIDParameter, memberIDParameter, membershipNameParameter, dateFromParameter);
        }
    
        /// <summary>
        /// Single string ID forwarded as-is, or as a string-typed null.
        /// </summary>
        public ObjectResult<spDesideratsGetByID_Result> spDesideratsGetByID(string iD)
        {
            var iDParameter = iD != null ?
                new ObjectParameter("ID", iD) :
                new ObjectParameter("ID", typeof(string));
    
            return ExecuteFunction<spDesideratsGetByID_Result>("spDesideratsGetByID", iDParameter);
        }

        /// <summary>
        /// Four string filters, each independently replaced by a typed null when missing. Username
        /// and Password are forwarded unchanged to the procedure; this method does no checking of
        /// its own.
        /// </summary>
        public ObjectResult<spDelaysGetByIDs_Result> spDelaysGetByIDs(string libraryID, string memberID, string username, string password)
        {
            var libraryIDParameter = libraryID != null ?
                new ObjectParameter("LibraryID", libraryID) :
                new ObjectParameter("LibraryID", typeof(string));
    
            var memberIDParameter = memberID != null ?
                new ObjectParameter("MemberID", memberID) :
                new ObjectParameter("MemberID", typeof(string));
    
            var usernameParameter = username != null ?
                new ObjectParameter("Username", username) :
                new ObjectParameter("Username", typeof(string));
    
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));
    
            // Runs spDelaysGetByIDs with all four parameters. Its rows are materialised as
            // spDelaysGetByIDs_Result.
            return ExecuteFunction<spDelaysGetByIDs_Result>("spDelaysGetByIDs", libraryIDParameter, memberIDParameter, usernameParameter, passwordParameter);
        }
    
        /// <summary>
        /// Same four-argument shape as spDelaysGetByIDs, but runs the checkout procedure and
        /// returns spCheckoutsGetByIDs_Result rows.
        /// </summary>
        public ObjectResult<spCheckoutsGetByIDs_Result> spCheckoutsGetByIDs(string libraryID, string memberID, string username, string password)
        {
            var libraryIDParameter = libraryID != null ?
                new ObjectParameter("LibraryID", libraryID) :
                new ObjectParameter("LibraryID", typeof(string));
    
            var memberIDParameter = memberID != null ?
                new ObjectParameter("MemberID", memberID) :
                new ObjectParameter("MemberID", typeof(string));
    
            var usernameParameter = username != null ?
                new ObjectParameter("Username", username) :
                new ObjectParameter("Username", typeof(string));
    
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));
    
            return ExecuteFunction<spCheckoutsGetByIDs_Result>("spCheckoutsGetByIDs", libraryIDParameter, memberIDParameter, usernameParameter, passwordParameter);
        }
    
        /// <summary>
        /// Single string ID pattern for the user comments procedure.
        /// </summary>
        public ObjectResult<spUserCommentsGetByID_Result> spUserCommentsGetByID(string iD)
        {
            var iDParameter = iD != null ?
                new ObjectParameter("ID", iD) :
                new ObjectParameter("ID", typeof(string));
    
            return ExecuteFunction<spUserCommentsGetByID_Result>("spUserCommentsGetByID", iDParameter);
        }
    
        /// <summary>
        /// Single string ID pattern. A null iD is still sent, as a string-typed null.
        /// </summary>
        public ObjectResult<spRegistrationExceededGetByID_Result> spRegistrationExceededGetByID(string iD)
        {
            var iDParameter = iD != null ?
                new ObjectParameter("ID", iD) :
                new ObjectParameter("ID", typeof(string));
    
            return ExecuteFunction<spRegistrationExceededGetByID_Result>("spRegistrationExceededGetByID", iDParameter);
        }
    
        /// <summary>
        /// Parameterless import returning spCantonsGetAll_Result rows.
        /// </summary>
        public ObjectResult<spCantonsGetAll_Result> spCantonsGetAll()
        {
            return ExecuteFunction<spCantonsGetAll_Result>("spCantonsGetAll");
        }

        /// <summary>
        /// Parameterless import. Its import name is spLibraryGroupAll, without "Get".
        /// </summary>
        public ObjectResult<spLibraryGroupAll_Result> spLibraryGroupAll()
        {
            return ExecuteFunction<spLibraryGroupAll_Result>("spLibraryGroupAll");
        }

        /// <summary>
        /// Parameterless import over the user activity log.
        /// </summary>
        public ObjectResult<spUserActivityLogGetAll_Result> spUserActivityLogGetAll()
        {
            return ExecuteFunction<spUserActivityLogGetAll_Result>("spUserActivityLogGetAll");
        }

        /// <summary>
        /// Two nullable ints, each mapped on its own. For example, userGroupID = 3 with userID =
        /// null sends UserGroupID = 3 and an int-typed null UserID.
        /// </summary>
        public ObjectResult<spUserRightsGetByID_Result> spUserRightsGetByID(Nullable<int> userGroupID, Nullable<int> userID)
        {
            var userGroupIDParameter = userGroupID.HasValue ?
                new ObjectParameter("UserGroupID", userGroupID) :
                new ObjectParameter("UserGroupID", typeof(int));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            return ExecuteFunction<spUserRightsGetByID_Result>("spUserRightsGetByID", userGroupIDParameter, userIDParameter);
        }
    
        /// <summary>
        /// Same nullable UserID pattern as spUserInGroupGetByUserID, running a different procedure.
        /// </summary>
        public ObjectResult<spUserInLibraryGetByUserID_Result> spUserInLibraryGetByUserID(Nullable<int> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            return ExecuteFunction<spUserInLibraryGetByUserID_Result>("spUserInLibraryGetByUserID", userIDParameter);
        }
    
        /// <summary>
        /// Same ID_BIBLIOTEKE parameter as spKorisniciGetAll, but it runs the separate
        /// spKorisniciGetAllActive import and returns its own result type.
        /// </summary>
        public ObjectResult<spKorisniciGetAllActive_Result> spKorisniciGetAllActive(string iD_BIBLIOTEKE)
        {
            var iD_BIBLIOTEKEParameter = iD_BIBLIOTEKE != null ?
                new ObjectParameter("ID_BIBLIOTEKE", iD_BIBLIOTEKE) :
                new ObjectParameter("ID_BIBLIOTEKE", typeof(string));
    
            return ExecuteFunction<spKorisniciGetAllActive_Result>("spKorisniciGetAllActive", iD_BIBLIOTEKEParameter);
        }
    
        /// <summary>
        /// Parameterless import. Like every import here, the returned ObjectResult can be
        /// enumerated only once.
        /// </summary>
        public ObjectResult<spSerialsGetAll_Result> spSerialsGetAll()
        {
            return ExecuteFunction<spSerialsGetAll_Result>("spSerialsGetAll");
        }

        #endregion
    }
}
