/*
 * Reads custom attributes from members and assemblies, maps enum values to their declared fields,
 * and turns enums, members, strings and other objects into display names, descriptions and
 * aliases. The text comes from NameAttribute, DescriptionAttribute and AliasAttribute. The naming
 * helpers build on one another: the object-level helpers send enum values through GetName,
 * GetDescription and GetField, which all rest on GetEnumField. ConvertTo<T> fills a new T from a
 * NameValueCollection. It converts each string through a table that the static constructor builds
 * once, by scanning this class's own TypeAttribute-marked ConvertTo methods.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.ServiceModel.Channels;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using ServiceCore.Extensions.Reflection;

namespace ServiceCore.Extensions.Reflection {
	public static class ReflectionExtensions {
		/// <summary>
		/// Signature that every registered converter matches: one object in, the converted value
		/// boxed as object out.
		/// </summary>
		delegate object ObjectConverter(object value);
		/// <summary>
		/// Maps a destination type to its converter; filled once in the static constructor and
		/// afterwards only read by the private ConvertTo(object, Type).
		/// </summary>
		static Dictionary<Type, ObjectConverter> typeConverters;

		/// <summary>
		/// Runs before the first use of any member of the class, so the table is complete before
		/// ConvertTo&lt;T&gt; reads it.
		/// </summary>
		static ReflectionExtensions() {
			typeConverters = new Dictionary<Type, ObjectConverter>();

			var objectType = typeof(object);
			var converterType = typeof(ObjectConverter);

			// The name, return-type and attribute filters leave out ConvertTo<T>, which returns T,
			// and ConvertTo(object, Type), which has no TypeAttribute. Only the converters in the
			// last region remain.
			var convertMethods = from e in typeof(ReflectionExtensions).GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
								 where e.Name.StartsWith("ConvertTo")
									&& e.ReturnType == objectType
									&& e.HasAttribute<TypeAttribute>()
								 select e;

			foreach(var m in convertMethods) {
				var parameters = m.GetParameters();
				// Only methods with a single object parameter fit ObjectConverter; CreateDelegate
				// would throw for any other signature.
				if(parameters.Length == 1 && parameters[0].ParameterType == objectType) {
					var converter = Delegate.CreateDelegate(converterType, m) as ObjectConverter;
					// Keyed by the attribute's Type, not the method name. Two converters tagged
					// with the same type would make Add throw and fail the class's initialization.
					typeConverters.Add(m.GetAttribute<TypeAttribute>().Type, converter);
				}
			}
		}

		#region attributes
		/// <summary>
		/// Returns only the first match when the attribute occurs several times, or null when there
		/// is none. inherit also searches the member's base declarations.
		/// </summary>
		public static object GetAttribute(this MemberInfo member, Type attributeType, bool inherit = true) {
            object[] attributes = member.GetCustomAttributes(attributeType, inherit);
            if (attributes.Length > 0) {
                return attributes[0];
            }
            return null;
        }

        /// <summary>
        /// Same first-match-or-null rule as the non-generic overload, typed through an as-cast.
        /// </summary>
        public static T GetAttribute<T>(this MemberInfo member, bool inherit = true) where T : Attribute {
            object[] attributes = member.GetCustomAttributes(typeof(T), inherit);
            if (attributes.Length > 0) {
                return attributes[0] as T;
            }
            return null;
        }

        /// <summary>
        /// Returns the array from GetCustomAttributes as it is, so an empty result is an empty
        /// sequence.
        /// </summary>
        public static IEnumerable GetAllAttributes(this MemberInfo member, Type attributeType, bool inherit = true) {
            return member.GetCustomAttributes(attributeType, inherit);
        }

        public static IEnumerable<T> GetAllAttributes<T>(this MemberInfo member, bool inherit = true) where T : Attribute {
            return member.GetCustomAttributes(typeof(T), inherit).Cast<T>();
        }

        public static bool HasAttribute(this MemberInfo member, Type attributeType, bool inherit = true) {
            object[] attributes = member.GetCustomAttributes(attributeType, inherit);
            return attributes.Length > 0;
        }

        public static bool HasAttribute<T>(this MemberInfo member, bool inherit = true) where T : Attribute {
            object[] attributes = member.GetCustomAttributes(typeof(T), inherit);
            return attributes.Length > 0;
        }

        /// <summary>
        /// Assembly counterparts of the member overloads above, with the same first-match-or-null
        /// rule.
        /// </summary>
        public static object GetAttribute(this System.Reflection.Assembly asm, Type attributeType, bool inherit = true) {
            object[] attributes = asm.GetCustomAttributes(attributeType, inherit);
            if (attributes.Length > 0) {
                return attributes[0];
            }
            return null;
        }

        public static T GetAttribute<T>(this System.Reflection.Assembly asm, bool inherit = true) where T : Attribute {
            object[] attributes = asm.GetCustomAttributes(typeof(T), inherit);
            if (attributes.Length > 0) {
                return attributes[0] as T;
            }
            return null;
        }

        public static IEnumerable GetAllAttributes(this System.Reflection.Assembly asm, Type attributeType, bool inherit = true) {
            return asm.GetCustomAttributes(attributeType, inherit);
        }

        public static IEnumerable<T> GetAllAttributes<T>(this System.Reflection.Assembly asm, bool inherit = true) where T : Attribute {
            return asm.GetCustomAttributes(typeof(T), inherit).Cast<T>();
        }

        public static bool HasAttribute(this System.Reflection.Assembly asm, Type attributeType, bool inherit = true) {
            object[] attributes = asm.GetCustomAttributes(attributeType, inherit);
            return attributes.Length > 0;
        }

        public static bool HasAttribute<T>(this System.Reflection.Assembly asm, bool inherit = true) where T : Attribute {
            object[] attributes = asm.GetCustomAttributes(typeof(T), inherit);
            return attributes.Length > 0;
        }
        #endregion

        #region enums
        /// <summary>
        /// Public static fields declared on the enum itself are exactly its named members; the
        /// instance value__ field is left out.
        /// </summary>
        public static IEnumerable<FieldInfo> GetEnumFields(this Type enumType) {
            if(enumType.IsEnum) {
                return enumType.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Public);
            }

            throw new ArgumentException(string.Format("Type is not enum: {0}", enumType.AssemblyQualifiedName));
        }

        /// <summary>
        /// Enum.GetName gives null for a value with no member of exactly that value, such as 3 when
        /// only 1 and 2 are declared, so such values yield null rather than an exception.
        /// </summary>
        public static FieldInfo GetEnumField(this Type enumType, Enum value) {
            if(enumType.IsEnum) {
                var name = Enum.GetName(enumType, value);
                if(name != null) {
                    return enumType.GetField(name, BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Public);
                }

                return null;
            }

            throw new ArgumentException(string.Format("Type is not enum: {0}", enumType.AssemblyQualifiedName));
        }

        /// <summary>
        /// Takes the enum type from the boxed value itself.
        /// </summary>
        public static FieldInfo GetField(this Enum value) {
			return GetEnumField(value.GetType(), value);
		}

        /// <summary>
        /// As an iterator, nothing runs until the result is first enumerated, including the enum
        /// check and its ArgumentException.
        /// </summary>
        public static IEnumerable<FieldInfo> GetEnumFlagsFields(this Type enumType, Enum value) {

            UInt64 longValue = 0;
            if(enumType.IsEnum) {
                // Widening to UInt64 lets one bit test serve every underlying enum type.
                longValue = Convert.ToUInt64(value);
                foreach(var item in enumType.GetEnumFields()) {
                    UInt64 itemVal = Convert.ToUInt64(item.GetValue(null));
                    // A zero member cannot be found by a bit test, so it is yielded only when the
                    // whole value is zero.
                    if(itemVal == 0) {
                        if(longValue == 0) {
                            yield return item;
                        }

                        continue;
                    }

                    // Example: value 6 with members A=1, B=2, C=4 and BC=6. A fails this test. B
                    // and C pass and reduce to 1 below. BC passes here but shifts to 3 and is
                    // dropped, so the result is B and C.
                    if((longValue & itemVal) == 0) { continue; }

                    // bit should be set
                    while((itemVal & 1) != 1) {
                        itemVal >>= 1;
                    }
                    // Shifting off trailing zeros leaves exactly 1 only for a single-bit member,
                    // so composite members are skipped even when all their bits are set.
                    if(itemVal != 1) { continue; }

                    yield return item;
                }

            } else {
                throw new ArgumentException(string.Format("Type is not enum: {0}", enumType.AssemblyQualifiedName));
            }
        }
        #endregion

        #region enums as objects

        /// <summary>
        /// Null when the value matches no single member (see GetEnumField); otherwise the
        /// NameAttribute text, falling back to ToString.
        /// </summary>
        public static string GetName(this Enum value) {
            var fi = value.GetField();
            if(fi == null) { return null; }

            NameAttribute attr = fi.GetAttribute<NameAttribute>();
            if(attr != null) {
                return attr.Name;
            } else {
                return value.ToString();
            }
        }

        /// <summary>
        /// Mirrors GetName with DescriptionAttribute, and likewise falls back to ToString.
        /// </summary>
        public static string GetDescription(this Enum value) {
            var fi = value.GetField();
            if(fi == null) { return null; }

            DescriptionAttribute attr = fi.GetAttribute<DescriptionAttribute>();
            if(attr != null) {
                return attr.Description;
            } else {
                return value.ToString();
            }
        }
        #endregion

        #region expressions
        /// <summary>
        /// Builds x =&gt; (object)x.Member, where the Convert node boxes value-type members. The
        /// member is looked up on T by name alone, so Expression.PropertyOrField throws when T has
        /// no property or field of that name.
        /// </summary>
        public static System.Linq.Expressions.Expression<Func<T, object>> CreateMemberExpression<T>(this MemberInfo member)
        {
            var pe = System.Linq.Expressions.Expression.Parameter(typeof(T));
            var me = System.Linq.Expressions.Expression.Convert(System.Linq.Expressions.Expression.PropertyOrField(pe, member.Name), typeof(Object));
            return System.Linq.Expressions.Expression.Lambda<Func<T, Object>>(me, pe);
        }

        /// <summary>
        /// Same lambda, but converted to TResult; building the Convert node throws when the
        /// member's type cannot be converted to TResult.
        /// </summary>
        public static System.Linq.Expressions.Expression<Func<T, TResult>> CreateMemberExpression<T, TResult>(this MemberInfo member) {
            var pe = System.Linq.Expressions.Expression.Parameter(typeof(T));
            var me = System.Linq.Expressions.Expression.Convert(System.Linq.Expressions.Expression.PropertyOrField(pe, member.Name), typeof(TResult));
            return System.Linq.Expressions.Expression.Lambda<Func<T, TResult>>(me, pe);
        }
        #endregion

		#region objects
        /// <summary>
        /// Order matters: strings come back as they are. Because Type derives from MemberInfo, a
        /// Type argument is named from its own NameAttribute in the member branch, not by the
        /// runtime-type branch further down.
        /// </summary>
        public static string GetObjectName(this object value) {
            if(value == null) { return null; }
			
			if(value is string) {
				return value as string;
			}

            if(value is MemberInfo) {
                var member = value as MemberInfo;
                var attr = member.GetAttribute<NameAttribute>();

                if(attr != null) {
                    return attr.Name;
                }

                return member.Name;
            }

            var type = value.GetType();
            if(type.IsEnum) {
                // Can be null for enum values that match no single member.
                return (value as Enum).GetName();
            }

            {
                // Any other object is named after its runtime type, so two instances of one class
                // get the same name.
                var attr = type.GetAttribute<NameAttribute>();
                if(attr != null) {
                    return attr.Name;
                }

                return type.Name;
            }
        }

        /// <summary>
        /// Same branch order as GetObjectName. A member or type without DescriptionAttribute falls
        /// back to its name, while an enum falls back to ToString inside GetDescription.
        /// </summary>
        public static string GetObjectDescription(this object value) {
            if(value == null) { return null; }

			if(value is string) {
				return value as string;
			}

            if(value is MemberInfo) {
                var member = value as MemberInfo;
                var attr = member.GetAttribute<DescriptionAttribute>();

                if(attr != null) {
                    return attr.Description;
                }

                return member.Name;
            }

            var type = value.GetType();
            if(type.IsEnum) {
                return (value as Enum).GetDescription();
            }

            {
                var attr = type.GetAttribute<DescriptionAttribute>();
                if(attr != null) {
                    return attr.Description;
                }

                return type.Name;
            }
        }

        /// <summary>
        /// Takes only the first alias; null input or no aliases gives null.
        /// </summary>
        public static object GetObjectAlias(this object value) {
            return value.GetAliases().FirstOrDefault();
        }

        /// <summary>
        /// Formats the alias by GetObjectName's rules: a string alias comes back unchanged, an enum
        /// alias as its name, and any other object as its type's name.
        /// </summary>
        public static string GetObjectStringAlias(this object value) {
            var alias = value.GetAliases().FirstOrDefault();
            if(alias != null) {
                return alias.GetObjectName();
            }
            return null;
        }

        /// <summary>
        /// Lazy: attributes are read only while the caller enumerates. A string is its own single
        /// alias; members yield their AliasAttribute values, enum values those on their field, and
        /// other objects those on their runtime type.
        /// </summary>
        public static IEnumerable<object> GetAliases(this object value) {
            if(value == null) { yield break; }

            if(value is string) {
                yield return value as string;
                yield break;
            }

            if(value is MemberInfo) {
                var member = value as MemberInfo;
                var attrs = member.GetAllAttributes<AliasAttribute>();
				
                foreach(var attr in attrs) {
                    yield return attr.Alias;
                }
                yield break;
            }

            var type = value.GetType();
            if(type.IsEnum) {
                var fi = (value as Enum).GetField();
                // Flag combinations with no member of their own have no aliases.
                if(fi == null) { yield break; }

                var attrs = fi.GetAllAttributes<AliasAttribute>();
                foreach(var attr in attrs) {
                    yield return attr.Alias;
                }
                yield break;
            }

            {
                var attrs = type.GetAllAttributes<AliasAttribute>();
                foreach(var attr in attrs) {
                    yield return attr.Alias;
                }
            }
        }


        /// <summary>
        /// Public fields are filled only when they carry NameAttribute, looked up by that name.
        /// Writable properties without the attribute are looked up by their own name. Keys that
        /// are absent (null) leave the member untouched.
        /// </summary>
        public static T ConvertTo<T>( this NameValueCollection collection ) where T : new()
		{
            Type type = typeof(T);
            // Boxed once, so a struct is filled in place and not through copies.
            object result = default(T) != null ? default(T) : new T();

            // Only public instance fields that carry NameAttribute are filled; a field without it
            // is never read from the collection.
            var fields = from e in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetField)
                         where e.HasAttribute<NameAttribute>()
                         select new { Member = e, Attr = e.GetAttribute<NameAttribute>() };
            foreach(var f in fields) {
                // NameValueCollection returns null for a missing key, so the field keeps its
                // current value. An empty string still goes to the converter.
                string val = collection[f.Attr.Name];
				if(val != null) {
                    // A field whose type has no registered converter is passed null from
                    // ConvertTo.
                    f.Member.SetValue(result, ConvertTo(val, f.Member.FieldType));
                }
            }

            // Every writable public instance property is included; Attr stays null when the
            // property has no NameAttribute.
            var properties = from e in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty)
				             where e.CanWrite
				             select new { Member = e, Attr = e.GetAttribute<NameAttribute>() };
            foreach( var p in properties) {
				if(p.Attr == null) {
                    string val = collection[p.Member.Name];
                    if (val != null)
                    {
                        p.Member.SetValue(result, ConvertTo(val, p.Member.PropertyType), null);
                    }
				} else {
					// The attribute name is tried first and wins. For a property Count with
					// Name("cnt"), "cnt" is used if present, and "Count" only when "cnt" is
					// absent.
					string val = collection[p.Attr.Name];
					if(val != null) {
						p.Member.SetValue(result, ConvertTo(val, p.Member.PropertyType), null);
						continue;
					}
					// Skipped when both names are equal, since the second lookup would repeat the
					// first.
					if(p.Attr.Name != p.Member.Name) {
						val = collection[p.Member.Name];
						if(val != null) {
							p.Member.SetValue(result, ConvertTo(val, p.Member.PropertyType), null);
						}
					}
				}
			}
			// Unboxes the filled object; for a reference type this is the instance created above.
			return (T)result;
		}
		#endregion

		/// <summary>
		/// Any destination type without a converter, such as a nullable or enum type, gets null
		/// instead of an exception.
		/// </summary>
		private static object ConvertTo(object value, Type destinationType) {
			if(typeConverters.ContainsKey(destinationType)) {
				return typeConverters[destinationType].Invoke(value);
			}
			return null;
		}

		#region converters
		/// <summary>
		/// Each converter wraps the matching Convert method. For string input these parse with the
		/// current culture, so text such as "1,5" depends on the thread culture, and unparsable
		/// text throws FormatException.
		/// </summary>
		[Type(typeof(byte))]
		private static object ConvertToByte(object value) { return Convert.ToByte(value); }
		[Type(typeof(Int16))]
		private static object ConvertToInt16(object value) { return Convert.ToInt16(value); }
		[Type(typeof(Int32))]
		private static object ConvertToInt32(object value) { return Convert.ToInt32(value); }
		[Type(typeof(Int64))]
		private static object ConvertToInt64(object value) { return Convert.ToInt64(value); }
		[Type(typeof(SByte))]
		private static object ConvertToSByte(object value) { return Convert.ToSByte(value); }
		[Type(typeof(UInt16))]
		private static object ConvertToUInt16(object value) { return Convert.ToUInt16(value); }
		[Type(typeof(UInt32))]
		private static object ConvertToUInt32(object value) { return Convert.ToUInt32(value); }
		[Type(typeof(UInt64))]
		private static object ConvertToUInt64(object value) { return Convert.ToUInt64(value); }
		[Type(typeof(decimal))]
		private static object ConvertToDecimal(object value) { return Convert.ToDecimal(value); }
		[Type(typeof(float))]
		private static object ConvertToSingle(object value) { return Convert.ToSingle(value); }
		[Type(typeof(double))]
		private static object ConvertToDouble(object value) { return Convert.ToDouble(value); }
		[Type(typeof(char))]
		private static object ConvertToChar(object value) { return Convert.ToChar(value); }
		/// <summary>
		/// Registered so that string members receive the collection's text unchanged.
		/// </summary>
		[Type(typeof(string))]
		private static object ConvertToString(object value) { return Convert.ToString(value); }
		/// <summary>
		/// Convert.ToBoolean accepts only "True" or "False" text, ignoring case, not "1" or "yes".
		/// </summary>
		[Type(typeof(bool))]
		private static object ConvertToBoolean(object value) { return Convert.ToBoolean(value); }
		[Type(typeof(DateTime))]
		private static object ConvertToDateTime(object value) { return Convert.ToDateTime(value); }
		#endregion
	}
}
