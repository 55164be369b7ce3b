using System;
using System.Configuration;
using System.Collections.Specialized;
using System.Collections;

namespace Meltator
{
	/// <summary>
	/// Los ajustes de entorno son similares a la configuración del cliente y contienen ajustes específicos de la máquina ejecutando el producto de instalación.
	/// </summary>
	public class EnvironmentSettings
	{
		private string _preferredIPMask = "";
		private string _RestrictWeekDays = "";
		private string _LicenseFilePath = "";
		private string _LogFilePath = ZHelperRoutines.LogFilesDir;
		private bool _RetrictInstallationToAllowedFoldersList;
		private bool _RetrictInstallationForDeniedFoldersList;
		private string _IISServerName = ZHelperRoutines.ZP_IIS_LOCALHOST;
		private string _BuildFilesPath = "";
		private int _ListenOnPortNo = 8090;
		private int _SendOnPortNo = 8090;
		private EnvironmentSettings_Folders _AllowedFoldersList = new EnvironmentSettings_Folders();
		private EnvironmentSettings_Folders _DeniedFoldersList = new EnvironmentSettings_Folders();
		private bool _AllowScriptExecution;
		private bool _AllowIISConfigurationTask;
		private bool _AllowCustomFileAction;
		private bool _ValidateUserAccount;
		private EnvironmentSettings_AuthorizedUsers _AuthorizedUsers = new EnvironmentSettings_AuthorizedUsers();

		/// <summary>
		/// Constructor
		/// </summary>
		public EnvironmentSettings()
		{
			InitializeMe();
		}

		/// <summary>
		/// Inicializa el objeto de ajustes de entorno.
		/// </summary>
		private void InitializeMe()
		{
			try{
			_preferredIPMask = GetAppSetting_String("PreferredIPMask", "");
			_RestrictWeekDays = GetAppSetting_String("RestrictWeekDays", "");
			_LicenseFilePath = GetAppSetting_String("LicenseFilePath", "C:\\Program Files\\InstallAce\\Services\\InstallAce.lic");

			_BuildFilesPath = GetAppSetting_String("TempBuildFilesPath", "");
			if (_BuildFilesPath.Length > 0) {
				_BuildFilesPath = _BuildFilesPath.EndsWith("\\") ? _BuildFilesPath : _BuildFilesPath + "\\";
			} else {
				_BuildFilesPath = ZHelperRoutines.GetEnvironmentVariable("windir");
				if (_BuildFilesPath.Length == 0) {
					_BuildFilesPath = "C:\\";
				} else {
					_BuildFilesPath = _BuildFilesPath.EndsWith("\\") ? _BuildFilesPath + "Temp\\" : _BuildFilesPath + "\\Temp\\";
				}
			}

			_LogFilePath = GetAppSetting_String("LogFilesPath", ZHelperRoutines.LogFilesDir);
			_LogFilePath = _LogFilePath.EndsWith("\\") ? _LogFilePath : _LogFilePath + "\\";
			_ListenOnPortNo = GetAppSetting_Int32("ListenOnPortNo", 8090);
			_SendOnPortNo = GetAppSetting_Int32("SendOnPortNo", 8090);
			_AllowCustomFileAction = GetAppSetting_Boolean("AllowCustomFileAction", false);
			_AllowIISConfigurationTask = GetAppSetting_Boolean("AllowIISConfigurationTask", false);
			_AllowScriptExecution = GetAppSetting_Boolean("AllowWindowsScriptExecution", false);
			_IISServerName = GetAppSetting_String("IISServerName", "localhost");
			
			ZHelperRoutines.ZP_IIS_LOCALHOST = IISServerName;
			
			_ValidateUserAccount = GetAppSetting_Boolean("ValidateUserAccount", false);

			LoadAuthorizedUsersList("AuthorizedUsersList", "ValidateUserAccount", ref _AuthorizedUsers);

			_RetrictInstallationToAllowedFoldersList = GetAppSetting_Boolean("RestrictInstallationToAllowedFoldersList", false);
			_RetrictInstallationForDeniedFoldersList = GetAppSetting_Boolean("RestrictInstallationForDeniedFoldersList", false);
			LoadFolderListConfiguration("AllowedFoldersList", "RestrictInstallationToAllowedFoldersList", ref _AllowedFoldersList);
			LoadFolderListConfiguration("DeniedFoldersList", "RestrictInstallationForDeniedFoldersList", ref _DeniedFoldersList);

			}catch(Exception _errObj){
				ZHelperRoutines.LogException(_errObj);
			}
		}

		/// <summary>
		/// Carga los valores de Config, que almacena información sobre un cadena a partir de _key..
		/// </summary>
		/// <returns>Devuelve la información almacenada de acuerdo al _key</returns>
		private string GetAppSetting_String(string _key)
		{
			object settingValue = null;

			try {
				settingValue = ZHelperRoutines.NullObjToString(ConfigurationManager.AppSettings[_key]);
				return settingValue.ToString();
			} catch (Exception err) {
				return "";
			}
		}

		/// <summary>
		/// Carga los valores de Config, que almacena información sobre un cadena a partir de _key y _defaultValue.
		/// </summary>
		/// <returns>Devuelve la información almacenada de acuerdo al _key y _defaultValue</returns>
		private string GetAppSetting_String(string _key, string _defaultValue)
		{
			object settingValue = null;

			try {
				settingValue = ConfigurationManager.AppSettings[_key];
				if (settingValue != null && settingValue.ToString().Length > 0) {
					return settingValue.ToString();
				}
				return _defaultValue;
			} catch (Exception err) {
				return _defaultValue;
			}
		}

		/// <summary>
		/// Carga los valores de Config, que almacena información sobre valor entero a partir de _key.
		/// </summary>
		/// <returns>Devuelve la información almacenada de acuerdo al _key</returns>
		private int GetAppSetting_Int32(string _key)
		{
			object settingValue = null;

			try {
				settingValue = ConfigurationManager.AppSettings[_key];
				return Convert.ToInt32(settingValue);
			} catch (Exception err) {
				return 0;
			}
		}

		/// <summary>
		/// Carga los valores de Config, que almacena información sobre valor entero a partir de _key y _defaultValue
		/// </summary>
		/// <returns>Devuelve la información almacenada de acuerdo al _key y _defaultValue</returns>
		private int GetAppSetting_Int32(string _key, int _defaultValue)
		{
			object settingValue = null;
			int v = 0;

			try {
				settingValue = ConfigurationManager.AppSettings[_key];
				if (settingValue != null) {
					v = Convert.ToInt32(settingValue);
				} else {
					v = _defaultValue;
				}
				if (v <= 0) {
					v = _defaultValue;
				}
				return v;
			} catch (Exception err) {
				return _defaultValue;
			}
		}

		/// <summary>
		/// Carga los valores de Config, que almacena información sobre un Boolean a partir de _key y _defaultValue
		/// </summary>
		/// <returns>Devuelve la información almacenada de acuerdo al _key y _defaultValue</returns>
		private bool GetAppSetting_Boolean(string _key, bool _defaultValue)
		{
			object settingValue = null;
			bool flagValue = false;

			try {
				settingValue = ConfigurationManager.AppSettings[_key];
				if (settingValue != null) {
					flagValue = Convert.ToBoolean(settingValue);
				}
				return flagValue;
			} catch (Exception err) {
				return _defaultValue;
			}
		}

		/// <summary>
		/// Carga y configura la lista de carpetas que es permitida o prohibida.
		/// </summary>
		private void LoadFolderListConfiguration(string _configSectionName, string _validateAppSettingBeforeLoad, ref EnvironmentSettings_Folders _folders)
		{
			string lName = "";
			string[] values = null;
			NameValueCollection sec = null;
			object valueFor1stObject = null;

			try {
				if (_folders == null) {
					_folders = new EnvironmentSettings_Folders();
				}

				valueFor1stObject = ConfigurationManager.AppSettings[_validateAppSettingBeforeLoad];

				if (_validateAppSettingBeforeLoad.Length == 0 || Convert.ToBoolean(valueFor1stObject)) {
					sec = (NameValueCollection)ConfigurationManager.GetSection(_configSectionName);
					for (int i = 0; i <= sec.Keys.Count - 1; i++) {
						lName = sec.Keys[i];
						values = sec.GetValues(lName);
						foreach (string lValue in values) {
							_folders.Add(lName, lValue);
						}
					}
				}
			} catch (Exception err) {
				ZHelperRoutines.LogException(err);
			} finally {
				valueFor1stObject = null;
				sec = null;
			}
		}

		/// <summary>
		/// Carga y configura la lista de usuarios autorizados.
		/// </summary>
		private void LoadAuthorizedUsersList(string _configSectionName, string _validateAppSettingBeforeLoad, ref EnvironmentSettings_AuthorizedUsers _authorizedUsers)
		{
			string lName = "";
			string[] values = null;
			NameValueCollection sec = null;
			object valueFor1stObject = null;

			try {
				if (_authorizedUsers == null) {
					_authorizedUsers = new EnvironmentSettings_AuthorizedUsers();
				}

				valueFor1stObject = ConfigurationManager.AppSettings[_validateAppSettingBeforeLoad];

				if (_validateAppSettingBeforeLoad.Length == 0 || Convert.ToBoolean(valueFor1stObject)) {
					sec = (NameValueCollection)ConfigurationManager.GetSection(_configSectionName);
					for (int i = 0; i <= sec.Keys.Count - 1; i++) {
						lName = sec.Keys[i];
						values = sec.GetValues(lName);
						foreach (string lValue in values) {
							_authorizedUsers.Add(lName, lValue);
						}
					}
				}
			} catch (Exception err) {
				ZHelperRoutines.LogException(err);
			} finally {
				valueFor1stObject = null;
				sec = null;
			}
		}

		public string PreferredIPMask {
			get { return _preferredIPMask; }
			set { _preferredIPMask = value; }
		}

		public string RestrictWeekDays {
			get { return _RestrictWeekDays; }
		}

		public string LicenseFilePath {
			get { return _LicenseFilePath; }
		}

		public string LogFilePath {
			get { return _LogFilePath; }
		}

		public string IISServerName {
			get { return _IISServerName; }
		}

		public string BuildFilesPath {
			get { return _BuildFilesPath; }
		}

		public int ListenOnPortNo {
			get { return _ListenOnPortNo; }
		}

		public int SendOnPortNo {
			get { return _SendOnPortNo; }
		}

		public bool RetrictInstallationToAllowedFoldersList {
			get { return _RetrictInstallationToAllowedFoldersList; }
		}

		public bool RetrictInstallationForDeniedFoldersList {
			get { return _RetrictInstallationForDeniedFoldersList; }
		}

		public EnvironmentSettings_Folders AllowedFoldersList {
			get { return _AllowedFoldersList; }
		}

		public EnvironmentSettings_Folders DeniedFoldersList {
			get { return _DeniedFoldersList; }
		}

		public bool AllowScriptExecution {
			get { return _AllowScriptExecution; }
		}

		public bool AllowIISConfigurationTask {
			get { return _AllowIISConfigurationTask; }
		}

		public bool AllowCustomFileAction {
			get { return _AllowCustomFileAction; }
		}

		public bool ValidateUserAccount {
			get { return _ValidateUserAccount; }
		}

		public EnvironmentSettings_AuthorizedUsers AuthorizedUsers {
			get { return _AuthorizedUsers; }
		}

	}

	/// <summary>
	/// Contiene la identificación de la ubicación raíz para las carpetas.
	/// </summary>
	public class EnvironmentSettings_Folder
	{
		/// <summary>
		/// Contiene la identificación de la ubicación raíz. Esto podría ser inetpub, sysdir, windir, systemdrive, etc.
		/// </summary>
		public string FolderIdentifier = "";
		/// <summary>
		/// Contiene la ruta absoluta a la ubicación raíz.
		/// </summary>
		public string FolderPath = "";

		/// <summary>
		/// Constructor.
		/// </summary>
		public EnvironmentSettings_Folder(string _rootFolderId, string _rootFolderPath)
		{
			FolderIdentifier = _rootFolderId;
			FolderPath = _rootFolderPath;
		}
	}

	/// <summary>
	/// Contiene la lista de objetos Folder.
	/// </summary>
	public class EnvironmentSettings_Folders : CollectionBase
	{
		/// <summary>
		/// Agrega una nueva carpeta.
		/// Si la carpeta no puede ser agregada, un '<see langword="nothing" />' objeto valor.
		/// </summary>
		public EnvironmentSettings_Folder Add(string _rootFolderId, string _rootFolderPath)
		{

			try {
				if (_rootFolderPath.Trim().Length < 3 || _rootFolderPath.Substring(1, 2) != ":\\") {
					//Invalid folder structure
					return null;
				}

				EnvironmentSettings_Folder folder = new EnvironmentSettings_Folder(_rootFolderId, _rootFolderPath);
				List.Add(folder);
				return folder;
			} catch (Exception err) {
				return null;
			}
		}

		/// <summary>
		/// Devuelve el elemento Folder basado en index de lista. Si el índice no se encuentra en la lista, se devolverá un '<see langword="nothing" />' objeto valor.
		/// </summary>
		public EnvironmentSettings_Folder Item(int _index)
		{
			try {
				if (_index > List.Count) {
					return null;
				}
				return (EnvironmentSettings_Folder)List[_index];
			} catch (Exception err) {
				return null;
			}
		}

		/// <summary>
		/// Devuelve el elemento Folder basado en la cadena clave. Si no se encuentra la clave en la lista, se devolverá un '<see langword="nothing" />' objeto valor.
		/// </summary>
		public EnvironmentSettings_Folder Item(string _key)
		{
			try {
				foreach (EnvironmentSettings_Folder theFolderObj in List) {
					if (theFolderObj.FolderIdentifier == _key) {
						return theFolderObj;
					}
				}
				return null;
			} catch (Exception err) {
				return null;
			}
		}

		/// <summary>
		/// Determina si la carpeta está dentro o debajo de la carpeta permitida.
		/// </summary>
		public bool IsFolderAllowedForInstallation(string _folderPath)
		{
			try {
				string lPath = "";

				if (_folderPath.Trim().ToLower().Length == 0) {
					return true;
				}

				_folderPath = _folderPath.Trim().ToLower();
				_folderPath = _folderPath.EndsWith("\\") ? _folderPath : _folderPath + "\\";
				foreach (EnvironmentSettings_Folder theFolderObj in List) {
					lPath = theFolderObj.FolderPath.Trim().ToLower();
					lPath = lPath.EndsWith("\\") ? lPath : lPath + "\\";
					if (_folderPath.Length >= lPath.Length && lPath == _folderPath.Substring(0, lPath.Length)) {
						return true;
					}
				}

				return false;
			} catch (Exception err) {
				return false;
			}
		}

		/// <summary>
		/// Determina si la carpeta está dentro o debajo de la carpeta prohibida.
		/// </summary>
		public bool IsFolderDeniedForInstallation(string _folderPath)
		{
			try {
				string lPath = "";

				if (_folderPath.Trim().ToLower().Length == 0) {
					return false;
				}

				_folderPath = _folderPath.Trim().ToLower();
				_folderPath = _folderPath.EndsWith("\\") ? _folderPath : _folderPath + "\\";
				foreach (EnvironmentSettings_Folder theFolderObj in List) {
					lPath = theFolderObj.FolderPath.Trim().ToLower();
					lPath = lPath.EndsWith("\\") ? lPath : lPath + "\\";
					if (_folderPath.Length >= lPath.Length && lPath == _folderPath.Substring(0, lPath.Length)) {
						return true;
					}
				}

				return false;
			} catch (Exception err) {
				//Just return 'True' if some error occurred during comparison. No  further processing required.
				return true;
			}
		}
	}


	/// <summary>
	/// Contiene detalles específicos de usuario.
	/// </summary>
	public class EnvironmentSettings_AuthorizedUser
	{
		public string DomainName = "";
		public string UserName = "";
		public string Key = "";

		/// <summary>
		/// Constructor.
		/// </summary>
		public EnvironmentSettings_AuthorizedUser(string _domainName, string _userName)
		{
			DomainName = _domainName;
			UserName = _userName;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public EnvironmentSettings_AuthorizedUser(string _key, string _domainName, string _userName)
		{
			Key = _key;
			DomainName = _domainName;
			UserName = _userName;
		}
	}

	/// <summary>
	/// La colección EnvironmentSettings_AuthorizedUsers contiene la lista de cuentas de usuario autorizado
	/// </summary>
	public class EnvironmentSettings_AuthorizedUsers : CollectionBase
	{
		/// <summary>
		/// Agrega una nueva cuenta de usuario.
		/// Si la cuenta de usuario no puede ser añadido, un '<see langword="nothing" />' objeto valor.
		/// </summary>
		public EnvironmentSettings_AuthorizedUser Add(string _itemKey, string _userName)
		{

			string lDomainName = "";

			try {

				if (_userName.Trim().Length == 0 && lDomainName.Trim().Length == 0) {
					return null;
				}

				//User can define domain name along with user name in some machines.
				if (!SpiltDomainName(ref lDomainName, ref _userName)) {
					return null;
				}

				EnvironmentSettings_AuthorizedUser authorizedUser = new EnvironmentSettings_AuthorizedUser(_itemKey, lDomainName, _userName);

				if (!List.Contains(authorizedUser)) {
					List.Add(authorizedUser);
				}

				return authorizedUser;
			} catch (Exception err) {
				return null;
			}
		}

		/// <summary>
		/// Devuelve el elemento de EnvironmentSettings_AuthorizedUsers basado en la lista index. Si el índice no se encuentra en la lista, se devolverá un '<see langword="nothing" />' objeto valor.
		/// </summary>
		public EnvironmentSettings_AuthorizedUser Item(int _index)
		{
			try {
				if (_index > List.Count) {
					return null;
				}
				return (EnvironmentSettings_AuthorizedUser)List[_index];
			} catch (Exception err) {
				return null;
			}
		}

		/// <summary>
		/// Devuelve el elemento EnvironmentSettings_AuthorizedUsers basado en la cadena del nombre de dominio. Si el nombre de dominio no se encuentra en la lista, se devolverá un '<see langword="nothing" />' objeto valor.
		/// </summary>
		public EnvironmentSettings_AuthorizedUser Item(string _domainName, string _userName)
		{
			try {
				foreach (EnvironmentSettings_AuthorizedUser lAuthUser in List) {
					if (lAuthUser.DomainName == _domainName && lAuthUser.UserName == _userName) {
						return lAuthUser;
					}
				}
				return null;
			} catch (Exception err) {
				return null;
			}
		}

		/// <summary>
		/// Devuelve el elemento EnvironmentSettings_AuthorizedUsers basado en la cadena clave. Si la tecla no se encuentra en la lista, se devolverá un '<see langword="nothing" />' objeto valor.
		/// </summary>
		public EnvironmentSettings_AuthorizedUser Item(string _key)
		{
			try {
				foreach (EnvironmentSettings_AuthorizedUser lAuthUser in List) {
					if (lAuthUser.Key == _key) {
						return lAuthUser;
					}
				}
				return null;
			} catch (Exception err) {
				return null;
			}
		}

		/// <summary>
		/// Determina si el usuario está autorizado basado en el nombre de dominio y el nombre de usuario.
		/// </summary>
		public bool IsUserAuthorized(string _domainName, string _userName)
		{
			try {
				string lDomain = "";
				string lUser = "";

				_domainName = _domainName.Trim().ToLower();
				_userName = _userName.Trim().ToLower();
				if (_domainName.Length == 0 && _userName.Length == 0) {
					return false;
				}

				foreach (EnvironmentSettings_AuthorizedUser lAuthUser in List) {
					lDomain = lAuthUser.DomainName.Trim().ToLower();
					lUser = lAuthUser.UserName.Trim().ToLower();

					//If we don't have to compare domain name, user name comparison is enough.
					if (lDomain.Length > 0 && lDomain == _domainName && lUser == _userName) {
						return true;
					}

					if (lDomain.Length == 0 && lUser == _userName) {
						return true;
					}
				}
				{
					string errMsg = "";

					if (_domainName.Length > 0) {
						errMsg = "An unautorized user '" + _domainName + "\\" + _userName + "' made an attempt to run installation.";
					} else {
						errMsg = "An unautorized user '" + _userName + "' made an attempt to run installation.";
					}

					ZHelperRoutines.WriteToEventLog(errMsg);

					return false;
				}
			} catch (Exception err) {
				return false;
			}
		}


		/// <summary>
		/// Determina si el usuario está autorizado basado en la NFData_Config.CurrentUser
		/// </summary>
		public bool IsUserAuthorized(NFData_Config _theNFData)
		{

			NetHelper.CompatibilityHelper lNETCryptoObj = null;

			try {
				string _userName = "";
				string _domainName = "";
				Exception err = null;

				lNETCryptoObj = new NetHelper.CompatibilityHelper();

				_userName = lNETCryptoObj.Dec(_theNFData.CurrentPrincipleUser, out err);
				_domainName = lNETCryptoObj.Dec(_theNFData.CurrentPrincipleDomain, out err);

				if (err != null) {
					return false;
				}

				return IsUserAuthorized(_domainName, _userName);
			} catch (Exception ex) {
				return false;
			} finally {
				lNETCryptoObj = null;
			}
		}


		/// <summary>
		/// Determina el nombre de dominio y el nombre de usuario anterior.
		/// </summary>
		public bool SpiltDomainName(ref string _domainName, ref string _userName)
		{
			string lUserName = _userName;

			try {
				if (lUserName.Contains("\\")) {
					_domainName = lUserName.Substring(0, lUserName.IndexOf("\\")).Replace("\\", "");
					_userName = lUserName.Substring(_domainName.Length).Replace("\\", "");
				}
				return true;
			} catch (Exception err) {
				_domainName = "";
				_userName = lUserName;
				return false;
			}
		}
	}
}
