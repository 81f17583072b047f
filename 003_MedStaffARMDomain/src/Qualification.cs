/*
 * Holds a qualification category together with the date it was assigned and an optional
 * speciality, as a bindable data-contract object. Setters store a value and raise PropertyChanged
 * only when it differs from the stored one. Clone builds a new instance, clones Category and
 * Speciality when present, and copies the date.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace MedStaff.ARM.Domain
{
    [DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
    public class Qualification : INotifyPropertyChanged, ICloneable
    {
        #region Поля

        private QualificationCategory p_Category;
        private DateTime p_DateGet;
        private CertificateSpeciality p_Speciality;
        
        #endregion

        #region Свойства

        /// <summary>
        /// Квалификационная категория
        /// </summary>
        [DataMember]
        public QualificationCategory Category
        {
            get { return p_Category; }
            set
            {
                if (p_Category != value)
                {
                    p_Category = value;
                    OnPropertyChanged("Category");
                }
            }
        }

        /// <summary>
        /// Дата присвоения квалификационной категории
        /// </summary>
        [DataMember]
        public DateTime DateGet
        {
            get { return p_DateGet; }
            set
            {
                // DateTime equality ignores Kind, so changing only the Kind of DateGet raises
                // nothing and keeps the old value.
                if (p_DateGet != value)
                {
                    p_DateGet = value;
                    OnPropertyChanged("DateGet");
                }
            }
        }

        /// <summary>
        /// Специальность, по которой действует категория
        /// Если категория относится к выбранной в сертификате специальности, то поле = NULL
        /// </summary>
        [DataMember]
        public CertificateSpeciality Speciality
        {
            get { return p_Speciality; }
            set
            {
                // The setter accepts null like any other value, and Clone keeps a null Speciality
                // null in the copy.
                if (p_Speciality != value)
                {
                    p_Speciality = value;
                    OnPropertyChanged("Speciality");
                }
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region ICloneable Members

        public Qualification Clone()
        {
            // The new instance has no subscribers. Category and Speciality are replaced by the
            // results of their own Clone methods, while DateGet, a value type, is copied directly.
            Qualification obj = new Qualification();
            if (Category != null)
            {
                obj.Category = Category.Clone();
            }
            if (Speciality != null)
            {
                obj.Speciality = Speciality.Clone();
            }
            obj.DateGet = DateGet;
            return obj;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
