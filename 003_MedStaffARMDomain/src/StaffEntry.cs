/*
 * Describes a staffing position as a bindable data-contract object: the organization, the post, an
 * optional subdivision type and name, a total count of units, and a free-text comment. Setters
 * store a value and raise PropertyChanged only on an actual change. The SubdivisionType setter
 * also announces the computed SubdivisionTypeFullName, whose value is derived on each read. Clone
 * builds a new instance and replaces each non-null reference-type value with its own clone.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BriveTor;

namespace MedStaff.ARM.Domain
{
    [DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
    public class StaffEntry : INotifyPropertyChanged, ICloneable
    {
        #region Публичные константы

        /// <summary>
        /// Being a public const, this value is compiled into every assembly that reads it. Changing
        /// it only takes effect in those assemblies after they are rebuilt.
        /// </summary>
        public const string FORMAT_VERSION = "2.0";

        #endregion

        #region Поля

        private string p_Comment;
        private OrganizationInfo p_Organization;
        private Post p_Post;
        private string p_SubdivisionName;
        private Subdivision p_SubdivisionType;
        /// <summary>
        /// TotalWage is a double compared with !=, so equal numbers raise nothing, while NaN
        /// assigned again raises the event each time.
        /// </summary>
        private double p_TotalWage;
        
        #endregion

        #region Свойства

        /// <summary>
        /// Служебная информация о специалисте
        /// </summary>
        [DataMember]
        public string Comment
        {
            get { return p_Comment; }
            set
            {
                if (p_Comment != value)
                {
                    p_Comment = value;
                    OnPropertyChanged("Comment");
                }
            }
        }

        /// <summary>
        /// Организация, в структуре которой работает специалист
        /// </summary>
        [DataMember]
        public OrganizationInfo Organization
        {
            get { return p_Organization; }
            set
            {
                if (p_Organization != value)
                {
                    p_Organization = value;
                    OnPropertyChanged("Organization");
                }
            }
        }

        /// <summary>
        /// Должность специалиста
        /// </summary>
        [DataMember]
        public Post Post
        {
            get { return p_Post; }
            set
            {
                if (p_Post != value)
                {
                    p_Post = value;
                    OnPropertyChanged("Post");
                }
            }
        }

        /// <summary>
        /// Название подразделения для структурных подразделений уточняющих название
        /// (только для подразделений и объединений [Subdivision])
        /// </summary>
        [DataMember]
        public string SubdivisionName
        {
            get { return p_SubdivisionName; }
            set
            {
                if (p_SubdivisionName != value)
                {
                    p_SubdivisionName = value;
                    OnPropertyChanged("SubdivisionName");
                }
            }
        }

        /// <summary>
        /// Тип структурного подразделения, в котором числится специалист
        /// Если специалист числится на должности в организации, то это поле = NULL
        /// </summary>
        [DataMember]
        public Subdivision SubdivisionType
        {
            get { return p_SubdivisionType; }
            set
            {
                if (p_SubdivisionType != value)
                {
                    p_SubdivisionType = value;
                    OnPropertyChanged("SubdivisionType");
                    // SubdivisionTypeFullName stores nothing and is derived from SubdivisionType,
                    // so it must be announced here or bound views would keep showing the old name.
                    // It is raised after SubdivisionType, once the new value is already stored.
                    OnPropertyChanged("SubdivisionTypeFullName");
                }
            }
        }

        /// <summary>
        /// Computed by GetFullName from the current SubdivisionType on every read. XmlIgnore keeps
        /// XmlSerializer from writing it, and without DataMember it is also outside the data
        /// contract.
        /// </summary>
        [XmlIgnore]
        public string SubdivisionTypeFullName
        {
            get { return SubdivisionType.GetFullName(); }
        }

        /// <summary>
        /// Общая численность единиц данной должности по штату организации
        /// </summary>
        [DataMember]
        public double TotalWage
        {
            get { return p_TotalWage; }
            set
            {
                if (p_TotalWage != value)
                {
                    p_TotalWage = value;
                    OnPropertyChanged("TotalWage");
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

        public StaffEntry Clone()
        {
            // The copy starts without subscribers, so no events fire. Comment, SubdivisionName and
            // TotalWage are copied by assignment, and null reference values remain null instead of
            // being cloned.
            StaffEntry obj = new StaffEntry();
            obj.Comment = Comment;
            if (Organization != null)
            {
                obj.Organization = Organization.Clone();
            }
            if (Post != null)
            {
                obj.Post = Post.Clone();
            }
            obj.SubdivisionName = SubdivisionName; 
            if (SubdivisionType != null)
            {
                obj.SubdivisionType = SubdivisionType.Clone();
            }
            obj.TotalWage = TotalWage;
            return obj;
        }

        /// <summary>
        /// The explicit ICloneable implementation forwards to the typed Clone, so both entry points
        /// yield the same copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
