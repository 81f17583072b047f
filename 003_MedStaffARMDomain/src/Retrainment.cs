/*
 * Describes one professional retraining as a bindable data-contract object: the diploma series and
 * number, programme hours, institution, speciality and year of completion. Every setter stores the
 * value and raises PropertyChanged only when it differs from the stored one. Clone copies strings
 * and integers by assignment and replaces Institution and Speciality with their own clones when
 * they are not null.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace MedStaff.ARM.Domain
{
    [DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
    public class Retrainment : INotifyPropertyChanged, ICloneable
    {
        #region Поля

        private string p_DiplomaNumber;
        private string p_DiplomaSerie;
        /// <summary>
        /// Hours and YearPassing are plain ints with no range check in their setters, so 0,
        /// negative or implausible values are stored as given. An unset instance holds 0 in both.
        /// </summary>
        private int p_Hours;
        private EducationInstitution p_Institution;
        private CertificateSpeciality p_Speciality;
        private int p_YearPassing;
        
        #endregion

        #region Свойства

        /// <summary>
        /// Номер диплома о профессиональной переподготовке
        /// </summary>
        [DataMember]
        public string DiplomaNumber
        {
            get { return p_DiplomaNumber; }
            set
            {
                // String != compares contents, so re-assigning an equal diploma number raises no
                // event. Null and an empty string still count as a change.
                if (p_DiplomaNumber != value)
                {
                    p_DiplomaNumber = value;
                    OnPropertyChanged("DiplomaNumber");
                }
            }
        }

        /// <summary>
        /// Серия диплома о профессиональной переподготовке
        /// </summary>
        [DataMember]
        public string DiplomaSerie
        {
            get { return p_DiplomaSerie; }
            set
            {
                if (p_DiplomaSerie != value)
                {
                    p_DiplomaSerie = value;
                    OnPropertyChanged("DiplomaSerie");
                }
            }
        }

        /// <summary>
        /// Объем учебной программы, час
        /// </summary>
        [DataMember]
        public int Hours
        {
            get { return p_Hours; }
            set
            {
                if (p_Hours != value)
                {
                    p_Hours = value;
                    OnPropertyChanged("Hours");
                }
            }
        }

        /// <summary>
        /// Учебное заведение, в котором проходилась профессиональная переподготовка
        /// </summary>
        [DataMember]
        public EducationInstitution Institution
        {
            get { return p_Institution; }
            set
            {
                // For EducationInstitution, != uses whatever the type defines, which without an
                // overload is reference identity. An equal but different instance therefore raises
                // the event.
                if (p_Institution != value)
                {
                    p_Institution = value;
                    OnPropertyChanged("Institution");
                }
            }
        }

        /// <summary>
        /// Переподготовленная специальность
        /// </summary>
        [DataMember]
        public CertificateSpeciality Speciality
        {
            get { return p_Speciality; }
            set
            {
                if (p_Speciality != value)
                {
                    p_Speciality = value;
                    OnPropertyChanged("Speciality");
                }
            }
        }

        /// <summary>
        /// Год окончания
        /// </summary>
        [DataMember]
        public int YearPassing
        {
            get { return p_YearPassing; }
            set
            {
                if (p_YearPassing != value)
                {
                    p_YearPassing = value;
                    OnPropertyChanged("YearPassing");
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

        public Retrainment Clone()
        {
            // The copy starts without subscribers, so the assignments raise nothing. A null
            // Institution or Speciality stays null instead of being cloned.
            Retrainment obj = new Retrainment();
            obj.DiplomaNumber = DiplomaNumber;
            obj.DiplomaSerie = DiplomaSerie;
            if (Institution != null)
            {
                obj.Institution = Institution.Clone();
            }
            if (Speciality != null)
            {
                obj.Speciality = Speciality.Clone();
            }
            obj.Hours = Hours;
            obj.YearPassing = YearPassing;            
            return obj;
        }

        /// <summary>
        /// The explicit ICloneable implementation forwards to the typed Clone, so callers through
        /// the interface get the same copy as a boxed object.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
