using System.ServiceModel;
using System.ServiceModel.Channels;
using ServiceCore.WCF.Security;

namespace ServiceCore.WCF
{
	/// <summary>
	/// Менеджер авторизации доступа к операциям сервиса
	/// </summary>
	public class AuthorizationManager : ServiceAuthorizationManager
	{
		/// <summary>
		/// Проверяет, авторизован ли клиент выполнять данную операцию
		/// </summary>
		/// <param name="operationContext">Контекст операции</param>
		/// <param name="message">Сообщение</param>
		/// <returns>True - Авторизован, False - нет</returns>
		public override bool CheckAccess(OperationContext operationContext, ref Message message)
		{
			// Adds no checks of its own, so access is decided entirely by the standard
			// ServiceAuthorizationManager; override here to add operation rules.
			return base.CheckAccess(operationContext, ref message);
		}
	}
}
