/*
 * Holds one personnel record of a specialist as a bindable, serializable object. Each value lives
 * in a private field and is reached through a property whose setter stores the value and raises
 * PropertyChanged only when it differs from the stored one. Properties marked DataMember form the
 * data contract, while IsActual and IsVacation are computed on each read from DateEnd, TypeIn and
 * TypeInGoIn and are not serialized. Clone builds a new instance and copies every field: strings,
 * dates and numbers by assignment, and each non-null reference-type value through that value's own
 * Clone method.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace MedStaff.ARM.Domain
{
    /// <summary>
    /// Содержит кадровые записи
    /// </summary>
    [DataContract(Namespace = "http://service.telritec.ru/MedStaff")]
    public class CardRecord : INotifyPropertyChanged, ICloneable
    {
        #region Поля

        /// <summary>
        /// Each field is read and written only through its property, including in the constructor
        /// and in Clone, so every assignment passes the same change check and notification.
        /// </summary>
        private YesNo p_AdditionalLaborAgreement;
        private MedicalCare p_Care;
        private MedicalCondition p_Conditions;
        /// <summary>
        /// DateBegin is a non-nullable DateTime, so an unset record holds default(DateTime) rather
        /// than null. DateEnd below is nullable, and its null state is what marks a record as
        /// current.
        /// </summary>
        private DateTime p_DateBegin;
        private DateTime? p_DateEnd;
        private Military p_Military;
        private string p_OrderIn;
        private string p_OrderOut;
        private OrganizationInfo p_Organization;
        /// <summary>
        /// Population and Wage are doubles compared with != in their setters. Wage starts at 1.0
        /// from the constructor, and Population starts at 0.
        /// </summary>
        private double p_Population;
        private PositionType p_PositionType;
        private Post p_Post;
        private Position p_PostType;
        private Regime p_Regime;
        private string p_SubdivisionName;
        private Subdivision p_SubdivisionType;
        private RecordTypeIn p_TypeIn;
        private RecordTypeInAdd p_TypeInAdd;
        private Country p_TypeInCountry;
        private RecordTypeMoveInOrg p_TypeInGoIn;
        private YesNo p_TypeInStudTarget;
        private RecordTypeInStudType p_TypeInStudType;
        private Territory p_TypeInTerr;
        private RecordTypeOut p_TypeOut;
        private Country p_TypeOutCountry;
        private RecordTypeOutDel p_TypeOutDel;
        private RecordTypeMoveOutOrg p_TypeOutGoIn;
        private Territory p_TypeOutTerr;
        private double p_Wage;

        #endregion

        #region Интерфейсные свойства

        /// <summary>
        /// С трудовым договором - дополнительным соглашением о постоянной учебной или иной деятельности не по специальности в организации
        /// </summary>
        [DataMember]
        public YesNo AdditionalLaborAgreement
        {
            get { return p_AdditionalLaborAgreement; }
            set
            {
                // The event is raised only when the new value differs under the != operator, so
                // assigning the current value again leaves listeners quiet. Every setter in this
                // class follows this same store-then-notify pattern.
                if (p_AdditionalLaborAgreement != value)
                {
                    p_AdditionalLaborAgreement = value;
                    OnPropertyChanged("AdditionalLaborAgreement");
                }
            }
        }

        /// <summary>
        /// Условия выполнения работы (первичная специализированная медико-санитарная помощь)
        /// </summary>
        [DataMember]
        public MedicalCare Care
        {
            get { return p_Care; }
            set
            {
                if (p_Care != value)
                {
                    p_Care = value;
                    OnPropertyChanged("Care");
                }
            }
        }

        /// <summary>
        /// Условия труда
        /// </summary>
        [DataMember]
        public MedicalCondition Conditions
        {
            get { return p_Conditions; }
            set
            {
                if (p_Conditions != value)
                {
                    p_Conditions = value;
                    OnPropertyChanged("Conditions");
                }
            }
        }

        /// <summary>
        /// Дата начала действия записи
        /// </summary>
        [DataMember]
        public DateTime DateBegin
        {
            get { return p_DateBegin; }
            set
            {
                // DateTime equality compares ticks and ignores Kind. A value that differs only in
                // Kind therefore counts as no change: nothing is raised and the old Kind is kept.
                if (p_DateBegin != value)
                {
                    p_DateBegin = value;
                    OnPropertyChanged("DateBegin");
                }
            }
        }

        /// <summary>
        /// Дата окончания действия записи 
        /// </summary>
        [DataMember]
        public DateTime? DateEnd
        {
            get { return p_DateEnd; }
            set
            {
                // The lifted comparison on DateTime? treats null to null as no change, and null to
                // a date (or back) as a change. This setter raises only DateEnd, not IsActual or
                // IsVacation, even though both are computed from it.
                if (p_DateEnd != value)
                {
                    p_DateEnd = value;
                    OnPropertyChanged("DateEnd");
                }
            }
        }

        /// <summary>
        /// Запись является действующей
        /// </summary>
        public bool IsActual
        {
            // True exactly while DateEnd is null. A record with any end date, even one in the
            // future, counts as not current.
            get { return !DateEnd.HasValue; }
        }

        public bool IsVacation
        {
            get
            {
                // True only for an open record (DateEnd null) whose TypeIn has ID 8 and whose
                // TypeInGoIn has ID 1, 2 or 3. Each null check runs before its ID is read, and &&
                // short-circuits, so a missing TypeIn or TypeInGoIn yields false instead of an
                // exception. Example: DateEnd null, TypeIn.ID 8 and TypeInGoIn.ID 2 gives true;
                // the same record with TypeInGoIn.ID 4, or with any DateEnd, gives false.
                return (
                    !DateEnd.HasValue && 
                    TypeIn != null && 
                    TypeIn.ID == 8 &&
                    TypeInGoIn != null && 
                    (
                        TypeInGoIn.ID == 1 ||
                        TypeInGoIn.ID == 2 ||
                        TypeInGoIn.ID == 3
                    )
                );
            }
        }        

        /// <summary>
        /// Вид учета личного состава
        /// </summary>
        [DataMember]
        public Military Military
        {
            get { return p_Military; }
            set
            {
                if (p_Military != value)
                {
                    p_Military = value;
                    OnPropertyChanged("Military");
                }
            }
        }      

        /// <summary>
        /// Приказ о приеме
        /// </summary>
        [DataMember]
        public string OrderIn
        {
            get { return p_OrderIn; }
            set
            {
                // String != compares contents, so assigning an equal string from another source
                // raises no event. Null and an empty string count as different values.
                if (p_OrderIn != value)
                {
                    p_OrderIn = value;
                    OnPropertyChanged("OrderIn");
                }
            }
        }

        /// <summary>
        /// Приказ о выбытии
        /// </summary>
        [DataMember]
        public string OrderOut
        {
            get { return p_OrderOut; }
            set
            {
                if (p_OrderOut != value)
                {
                    p_OrderOut = value;
                    OnPropertyChanged("OrderOut");
                }
            }
        }

        /// <summary>
        /// Организация, из которой прибыл или в которую убыл специалист
        /// </summary>
        [DataMember]
        public OrganizationInfo Organization
        {
            get { return p_Organization; }
            set
            {
                // For reference types such as OrganizationInfo, the check uses whatever != the
                // type defines. Without an overload that is reference identity, so a different but
                // equal instance still replaces the stored one and raises the event.
                if (p_Organization != value)
                {
                    p_Organization = value;
                    OnPropertyChanged("Organization");
                }
            }
        }

        /// <summary>
        /// Численность
        /// </summary>
        [DataMember]
        public double Population
        {
            get { return p_Population; }
            set
            {
                // Double != is true for NaN against NaN, so assigning NaN again raises
                // PropertyChanged every time. Any other equal number raises nothing.
                if (p_Population != value)
                {
                    p_Population = value;
                    OnPropertyChanged("Population");
                }
            }
        }

        /// <summary>
        /// Вид работы по должности
        /// </summary>
        [DataMember]
        public PositionType PositionType
        {
            get { return p_PositionType; }
            set
            {
                if (p_PositionType != value)
                {
                    p_PositionType = value;
                    OnPropertyChanged("PositionType");
                }
            }
        }

        /// <summary>
        /// Должность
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
        /// Специальность работника
        /// </summary>
        [DataMember]
        public Position PostType
        {
            get { return p_PostType; }
            set
            {
                if (p_PostType != value)
                {
                    p_PostType = value;
                    OnPropertyChanged("PostType");
                }
            }
        }

        /// <summary>
        /// Режим работы (при приеме)
        /// </summary>
        [DataMember]
        public Regime Regime
        {
            get { return p_Regime; }
            set
            {
                if (p_Regime != value)
                {
                    p_Regime = value;
                    OnPropertyChanged("Regime");
                }
            }
        }

        /// <summary>
        /// Подразделение в котором работает специалист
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
        /// Структурное подразделение в котором работает специалист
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
                }
            }
        }

        /// <summary>
        /// Причина прибытия
        /// </summary>
        [DataMember]
        public RecordTypeIn TypeIn
        {
            get { return p_TypeIn; }
            set
            {
                if (p_TypeIn != value)
                {
                    p_TypeIn = value;
                    OnPropertyChanged("TypeIn");
                }
            }
        }

        /// <summary>
        /// Код дополнительного основания прибытия
        /// </summary>
        [DataMember]
        public RecordTypeInAdd TypeInAdd
        {
            get { return p_TypeInAdd; }
            set
            {
                if (p_TypeInAdd != value)
                {
                    p_TypeInAdd = value;
                    OnPropertyChanged("TypeInAdd");
                }
            }
        }

        /// <summary>
        /// Страна, из которой прибыл специалист
        /// </summary>
        [DataMember]
        public Country TypeInCountry
        {
            get { return p_TypeInCountry; }
            set
            {
                if (p_TypeInCountry != value)
                {
                    p_TypeInCountry = value;
                    OnPropertyChanged("TypeInCountry");
                }
            }
        }

        /// <summary>
        /// Вид перемещения внутри организации при прибытии
        /// </summary>
        [DataMember]
        public RecordTypeMoveInOrg TypeInGoIn
        {
            get { return p_TypeInGoIn; }
            set
            {
                if (p_TypeInGoIn != value)
                {
                    p_TypeInGoIn = value;
                    OnPropertyChanged("TypeInGoIn");
                }
            }
        }

        [DataMember]
        public YesNo TypeInStudTarget
        {
            get { return p_TypeInStudTarget; }
            set
            {
                if (p_TypeInStudTarget != value)
                {
                    p_TypeInStudTarget = value;
                    OnPropertyChanged("TypeInStudTarget");
                }
            }
        }

        /// <summary>
        /// Тип прибытия при прибытии из учебного заведения
        /// </summary>
        [DataMember]
        public RecordTypeInStudType TypeInStudType
        {
            get { return p_TypeInStudType; }
            set
            {
                if (p_TypeInStudType != value)
                {
                    p_TypeInStudType = value;
                    OnPropertyChanged("TypeInStudType");
                }
            }
        }

        /// <summary>
        /// Область, город, ... прибытия
        /// </summary>
        [DataMember]
        public Territory TypeInTerr
        {
            get { return p_TypeInTerr; }
            set
            {
                if (p_TypeInTerr != value)
                {
                    p_TypeInTerr = value;
                    OnPropertyChanged("TypeInTerr");
                }
            }
        }

        /// <summary>
        /// Причина выбытия
        /// </summary>
        [DataMember]
        public RecordTypeOut TypeOut
        {
            get { return p_TypeOut; }
            set
            {
                if (p_TypeOut != value)
                {
                    p_TypeOut = value;
                    OnPropertyChanged("TypeOut");
                }
            }
        }

        /// <summary>
        /// Государство, в которое убывает специалист
        /// </summary>
        [DataMember]
        public Country TypeOutCountry
        {
            get { return p_TypeOutCountry; }
            set
            {
                if (p_TypeOutCountry != value)
                {
                    p_TypeOutCountry = value;
                    OnPropertyChanged("TypeOutCountry");
                }
            }
        }

        /// <summary>
        /// Код дополнительного основания выбытия при выбытии в связи с ликвидацией
        /// </summary>
        [DataMember]
        public RecordTypeOutDel TypeOutDel
        {
            get { return p_TypeOutDel; }
            set
            {
                if (p_TypeOutDel != value)
                {
                    p_TypeOutDel = value;
                    OnPropertyChanged("TypeOutDel");
                }
            }
        }

        /// <summary>
        /// Вид перемещения внутри организации при выбытии
        /// </summary>
        [DataMember]
        public RecordTypeMoveOutOrg TypeOutGoIn
        {
            get { return p_TypeOutGoIn; }
            set
            {
                if (p_TypeOutGoIn != value)
                {
                    p_TypeOutGoIn = value;
                    OnPropertyChanged("TypeOutGoIn");
                }
            }
        }

        /// <summary>
        /// Область, город, ... убытия
        /// </summary>
        [DataMember]
        public Territory TypeOutTerr
        {
            get { return p_TypeOutTerr; }
            set
            {
                if (p_TypeOutTerr != value)
                {
                    p_TypeOutTerr = value;
                    OnPropertyChanged("TypeOutTerr");
                }
            }
        }

        /// <summary>
        /// Доля ставки, на которой работает специалист
        /// </summary>
        [DataMember]
        public double Wage
        {
            get { return p_Wage; }
            set
            {
                if (p_Wage != value)
                {
                    p_Wage = value;
                    OnPropertyChanged("Wage");
                }
            }
        }

        #endregion

        /// <summary>
        /// Sets the default share of 1.0 through the property. No handler can be attached yet, so
        /// no event fires. A DataContractSerializer does not run constructors, so a deserialized
        /// record gets Wage only from its data, and stays 0 if that member is absent.
        /// </summary>
        public CardRecord()
        {
            Wage = 1.0;
        }


        #region INotifyPropertyChanged Members

        /// <summary>
        /// Handlers attached here are not carried over by Clone, so the copy starts with no
        /// subscribers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Public, so outside code can raise a notification for any name, for example for a
        /// computed property such as IsActual. The null check skips raising when nobody is
        /// subscribed.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region ICloneable Members

        public CardRecord Clone()
        {
            // The copy is created first and has no subscribers, so none of the assignments below
            // raises an event. Their order does not matter because no setter reads another
            // property.
            CardRecord obj = new CardRecord();
            // Each null check leaves a missing value missing in the copy instead of calling Clone
            // on null.
            if (PostType != null)
            {
                obj.PostType = PostType.Clone();
            }
            if (Post != null)
            {
                obj.Post = Post.Clone();
            }
            if (TypeIn != null)
            {
                obj.TypeIn = TypeIn.Clone();
            }
            obj.DateBegin = DateBegin;
            obj.OrderIn = OrderIn;
            if (TypeInAdd != null)
            {
                obj.TypeInAdd = TypeInAdd.Clone();
            }
            if (TypeInStudType != null)
            {
                obj.TypeInStudType = TypeInStudType.Clone();
            }
            if (TypeInStudTarget != null)
            {
                obj.TypeInStudTarget = TypeInStudTarget.Clone();
            }
            if (TypeInTerr != null)
            {
                obj.TypeInTerr = TypeInTerr.Clone();
            }
            if (TypeInCountry != null)
            {
                obj.TypeInCountry = TypeInCountry.Clone();
            }
            if (TypeInGoIn != null)
            {
                obj.TypeInGoIn = TypeInGoIn.Clone();
            }
            if (TypeOut != null)
            {
                obj.TypeOut = TypeOut.Clone();
            }
            // DateEnd is copied as is, so the copy has the same IsActual value as the source.
            obj.DateEnd = DateEnd;
            obj.OrderOut = OrderOut;
            if (TypeOutDel != null)
            {
                obj.TypeOutDel = TypeOutDel.Clone();
            }
            if (TypeOutTerr != null)
            {
                obj.TypeOutTerr = TypeOutTerr.Clone();
            }
            if (TypeOutCountry != null)
            {
                obj.TypeOutCountry = TypeOutCountry.Clone();
            }
            if (TypeOutGoIn != null)
            {
                obj.TypeOutGoIn = TypeOutGoIn.Clone();
            }
            if (AdditionalLaborAgreement != null)
            {
                obj.AdditionalLaborAgreement = AdditionalLaborAgreement.Clone();
            }
            if (Care != null)
            {
                obj.Care = Care.Clone();
            }
            if (Conditions != null)
            {
                obj.Conditions = Conditions.Clone();
            }
            if (Military != null)
            {
                obj.Military = Military.Clone();
            }
            if (Organization != null)
            {
                obj.Organization = Organization.Clone();
            }
            obj.Population = Population;
            if (PositionType != null)
            {
                obj.PositionType = PositionType.Clone();
            }
            if (Regime != null)
            {
                obj.Regime = Regime.Clone();
            }
            obj.SubdivisionName = SubdivisionName;
            if (SubdivisionType != null)
            {
                obj.SubdivisionType = SubdivisionType.Clone();
            }
            // Wage is copied last and overwrites the 1.0 the constructor set. A source with Wage
            // 0.5 yields a copy with 0.5, and a source with 0 yields 0.
            obj.Wage = Wage;
            return obj;
        } 

        /// <summary>
        /// The explicit ICloneable implementation forwards to the typed Clone, so both entry points
        /// produce the same copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
