using System.ServiceModel;
using ServiceCore.WCF.Security;

namespace ServiceCore.WCF
{
	/// <summary>
	/// Интерфейс передачи значений для настроек прокси
	/// </summary>
	public interface IProxyInfo
	{
		/// <summary>
		/// Использовать прокси или нет
		/// </summary>
		bool UseProxy
		{
			get;
			set;
		}
		/// <summary>
		/// Прокси сервер
		/// </summary>
		string ProxyHost
		{
			// Used together with ProxyPort; members here carry no validation, so range and null
			// checks fall to implementers.
			get;
			set;
		}
		/// <summary>
		/// Порт прокси сервера
		/// </summary>
		int ProxyPort
		{
			get;
			set;
		}
		/// <summary>
		/// Проверять лизненцию для доступа к прокси или нет
		/// </summary>
		bool UseProxyAuthentication
		{
			get;
			set;
		}
		
		/// <summary>
		/// Пользователь прокси
		/// </summary>
		string ProxyUserName
		{
			// Credentials are meant to be read when UseProxyAuthentication is true; the interface
			// itself does not enforce that.
			get;
			set;
		}
		/// <summary>
		/// пароль прокси
		/// </summary>
		string ProxyPassword
		{
			get;
			set;
		}
	}
}
