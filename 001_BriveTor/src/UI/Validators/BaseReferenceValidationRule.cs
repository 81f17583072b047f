namespace BriveTor.UI.Validators
{
    /// <summary>
    /// Правило, сравнивающее значение со значением, переданным через привязку в Reference
    /// </summary>
    public abstract class BaseReferenceValidationRule : BaseValidationRule
    {
        /// <summary>
        /// Объект, через привязку которого правило получает значение для сравнения
        /// </summary>
        public ReferenceObject Reference { get; set; }

        /// <summary>
        /// Значение для сравнения или null, если Reference не задан
        /// </summary>
        protected object GetValue()
        {
            return Reference == null ? null : Reference.Binding;
        }
    }
}
