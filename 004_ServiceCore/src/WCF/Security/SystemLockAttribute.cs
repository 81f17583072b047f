using System;
using System.Security.Permissions;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security;
using System.ServiceModel;

namespace ServiceCore.WCF.Security
{
	[Serializable]
	[ComVisible(true)]
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
	public class SystemLockAttribute : CodeAccessSecurityAttribute
	{
		/// <summary>
		/// возможные форматы времени
		/// </summary>
		private static readonly string[] FORMATS = new string[] { "dd.MM.yyyy", "dd.MM.yyyy HH:mm" };

		/// <summary>
		/// преобразует строку в DateTime с учетом возможных форматов
		/// </summary>
		/// <param name="value">строка</param>
		/// <returns>Дата</returns>
		private DateTime? ParseDate(string value)
		{
			if (value == null)
				return null;

			DateTime dt;

			// Only the two FORMATS are accepted; any other text, such as "2024-01-05", yields null
			// and that bound is treated as absent.
			return DateTime.TryParseExact(value, FORMATS, null, DateTimeStyles.AssumeLocal, out dt) ? dt : (DateTime?)null;
		}

		/// <summary>
		/// Создает экземпляр класса SystemLockAttribute;
		/// </summary>
		/// <param name="action">действие</param>
		public SystemLockAttribute(SecurityAction action)
			: base(action)
		{ }

		/// <summary>
		/// заблокировать начиная с указанной даты
		/// </summary>
		public string DateBegin { get; set; }
		/// <summary>
		/// заблокировать в указанные даты включительно
		/// </summary>
		public string DateEnd { get; set; }
		/// <summary>
		/// текст ошибки
		/// </summary>
		public string ErrorMessage { get; set; }

		/// <summary>
		/// создает необходимое разрешение безопасности данного действия
		/// </summary>
		/// <returns>базовый объект разрешения безопасности</returns>
		public override System.Security.IPermission CreatePermission()
		{
			bool lockIt;

			DateTime now = DateTime.Now;
			DateTime? dateBegin = ParseDate(DateBegin);
			DateTime? dateEnd = ParseDate(DateEnd);
			// A date-only end is the last locked day, so the lock holds until that day is over.
			if (dateEnd != null && DateEnd.Length == FORMATS[0].Length)
				dateEnd = dateEnd.Value.AddDays(1).AddTicks(-1);

			if (dateBegin != null)
			{
				// Both bounds are inclusive: with a begin of 01.03.2020 and an end of 05.03.2020
				// 00:00, a call at that exact end instant is still blocked; an end of 05.03.2020
				// blocks the whole of that day.
				if (dateEnd != null)
					lockIt = now >= dateBegin && now <= dateEnd;
				else
					lockIt = now >= dateBegin;
			}
			else
				lockIt = dateEnd != null ? now <= dateEnd : true;

			// The lock is enforced by throwing a fault instead of returning a denying permission,
			// so the caller receives ErrorMessage.
			if (lockIt)
				throw new FaultException(ErrorMessage ?? "Метод заблокирован");

			return new SecurityPermission(PermissionState.None);
		}
	}
}
