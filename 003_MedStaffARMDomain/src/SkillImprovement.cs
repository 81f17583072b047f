/*
 * Describes one skill-improvement course as a bindable data-contract object: the kind of course,
 * diploma series and number, hours, institution, issue date, speciality and year of completion.
 * Every setter stores the value and raises PropertyChanged only when the new value differs under
 * the != operator. Clone builds a new instance, copies strings, numbers and the date by
 * assignment, and clones Institution and Speciality when they are present.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace MedStaff.ARM.Domain
{
    [DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
    public class SkillImprovement : INotifyPropertyChanged, ICloneable
    {
        #region Поля

        /// <summary>
        /// Cycle is free text held as a string, so any value, including null or empty, is accepted
        /// as given.
        /// </summary>
        private string p_Cycle;
        private string p_DiplomaNumber;
        private string p_DiplomaSerie;
        private int p_Hours;
        private EducationInstitution p_Institution;
        /// <summary>
        /// IssueDate is a non-nullable DateTime, so an instance without an issue date holds
        /// default(DateTime) rather than null. YearPassing is a separate int and is not derived
        /// from it, so the two can disagree.
        /// </summary>
        private DateTime p_IssueDate;
        private CertificateSpeciality p_Speciality;
        private int p_YearPassing;        
        
        #endregion

        #region Свойства

        /// <summary>
        /// Вид усовершенствования
        /// </summary>
        [DataMember]
        public string Cycle
        {
            get { return p_Cycle; }
            set
            {
                if (p_Cycle != value)
                {
                    p_Cycle = value;
                    OnPropertyChanged("Cycle");
                }
            }
        }

        /// <summary>
        /// Номер диплома о повышении квалификации
        /// </summary>
        [DataMember]
        public string DiplomaNumber
        {
            get { return p_DiplomaNumber; }
            set
            {
                if (p_DiplomaNumber != value)
                {
                    p_DiplomaNumber = value;
                    OnPropertyChanged("DiplomaNumber");
                }
            }
        }

        /// <summary>
        /// Серия диплома о повышении квалификации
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
        /// Учебное заведение, в котором проходилось повышение квалификации
        /// </summary>
        [DataMember]
        public EducationInstitution Institution
        {
            get { return p_Institution; }
            set
            {
                if (p_Institution != value)
                {
                    p_Institution = value;
                    OnPropertyChanged("Institution");
                }
            }
        }

        /// <summary>
        /// Дата выдачи диплома о повышении квалификации
        /// </summary>
        [DataMember]
        public DateTime IssueDate
        {
            get { return p_IssueDate; }
            set
            {
                // DateTime equality compares ticks and ignores Kind, so an assignment that changes
                // only the Kind raises nothing and keeps the stored value.
                if (p_IssueDate != value)
                {
                    p_IssueDate = value;
                    OnPropertyChanged("IssueDate");
                }
            }
        }

        /// <summary>
        /// Специальность усовершенствования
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
                // No range check is made, so a year of 0 or a negative year is stored as given.
                // Only an actual change raises PropertyChanged.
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

        public SkillImprovement Clone()
        {
            // The copy has no subscribers, so its assignments raise no events. Null Institution or
            // Speciality values are skipped and remain null.
            SkillImprovement obj = new SkillImprovement();
            obj.Cycle = Cycle;
            obj.DiplomaNumber = DiplomaNumber;
            obj.DiplomaSerie = DiplomaSerie;
            obj.Hours = Hours;
            if (Institution != null)
            {
                obj.Institution = Institution.Clone();
            }
            obj.IssueDate = IssueDate;
            if (Speciality != null)
            {
                obj.Speciality = Speciality.Clone();
            }
            obj.YearPassing = YearPassing;
            return obj;
        }

        /// <summary>
        /// The explicit ICloneable implementation forwards to the typed Clone and returns the same
        /// copy as object.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
