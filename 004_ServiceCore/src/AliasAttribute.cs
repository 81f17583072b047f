using System;
using System.Linq;

namespace ServiceCore
{
  /// <summary>
  /// Позволяет указывать альтернативные имена для объектов. 
  /// </summary>
  [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
  public class AliasAttribute : Attribute
	{
    /// <summary>
    /// Альтернативное имя
    /// </summary>
    public object Alias { get; private set; }

    /// <summary>
		/// Инициализирует новый экземпляр <see cref="AliasAttribute"/>.
    /// </summary>
    public AliasAttribute()
    {
    }

    /// <summary>
		/// Инициализирует новый экземпляр <see cref="AliasAttribute"/>.
    /// </summary>
    /// <param name="alias">Альтернативное имя.</param>
    public AliasAttribute(object alias)
    {
      this.Alias = alias;
    }

    /// <summary>
    /// Возвращает имя объекта.
    /// </summary>
    public override string ToString()
    {
      // With no alias, the attribute's type name is returned, because that is what the base
      // ToString gives.
      if (Alias != null) { return Alias.ToString(); }
      return base.ToString();
    }
  }
}
