using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Types
{
	/// <summary>
	/// Maps CLR types and members to their serializable InterLinq descriptors and back, caching
	/// both ways. Lock on the instance around a lookup together with its registration.
	/// </summary>
	public class InterLinqTypeSystem
	{
		public static readonly InterLinqTypeSystem Instance = new InterLinqTypeSystem();

		private readonly Dictionary<object, object> hashClrToInterLinq = new Dictionary<object, object>();
		private readonly Dictionary<InterLinqMemberInfo, MemberInfo> hashInterLinqToClr = new Dictionary<InterLinqMemberInfo, MemberInfo>();

		private InterLinqTypeSystem()
		{
		}

		/// <summary>
		/// Gives the descriptor of a Type, PropertyInfo, FieldInfo, MethodInfo or ConstructorInfo
		/// (null for null).
		/// </summary>
		/// <exception cref="NotSupportedException">Any other kind of object.</exception>
		public T GetInterLinqVersionOf<T>(object clrObject) where T : class
		{
			if (clrObject == null)
				return null;

			lock (this)
			{
				object interLinqObject;
				if (!hashClrToInterLinq.TryGetValue(clrObject, out interLinqObject))
				{
					interLinqObject = CreateInterLinqVersionOf(clrObject);
					hashClrToInterLinq[clrObject] = interLinqObject;
					InterLinqMemberInfo member = interLinqObject as InterLinqMemberInfo;
					if (member != null && !hashInterLinqToClr.ContainsKey(member))
						hashInterLinqToClr.Add(member, (MemberInfo)clrObject);
				}
				return (T)interLinqObject;
			}
		}

		private static object CreateInterLinqVersionOf(object clrObject)
		{
			if (clrObject is Type)
				return new InterLinqType((Type)clrObject);
			if (clrObject is PropertyInfo)
				return new InterLinqPropertyInfo((PropertyInfo)clrObject);
			if (clrObject is FieldInfo)
				return new InterLinqFieldInfo((FieldInfo)clrObject);
			if (clrObject is MethodInfo)
				return new InterLinqMethodInfo((MethodInfo)clrObject);
			if (clrObject is ConstructorInfo)
				return new InterLinqConstructorInfo((ConstructorInfo)clrObject);

			throw new NotSupportedException(string.Format("InterLinq has no serializable form for {0}", clrObject.GetType()));
		}

		/// <summary>
		/// Descriptors of every object of the sequence, or null for a null sequence.
		/// </summary>
		public ReadOnlyCollection<T> GetCollectionOf<T>(IEnumerable clrObjects) where T : class
		{
			if (clrObjects == null)
				return null;

			return clrObjects.Cast<object>().Select(o => GetInterLinqVersionOf<T>(o)).ToList().AsReadOnly();
		}

		public bool IsInterLinqMemberInfoRegistered(InterLinqMemberInfo interLinqMember)
		{
			lock (this)
				return hashInterLinqToClr.ContainsKey(interLinqMember);
		}

		public T GetClrVersion<T>(InterLinqMemberInfo interLinqMember) where T : MemberInfo
		{
			lock (this)
				return (T)hashInterLinqToClr[interLinqMember];
		}

		public void SetClrVersion(InterLinqMemberInfo interLinqMember, MemberInfo clrMember)
		{
			lock (this)
				hashInterLinqToClr[interLinqMember] = clrMember;
		}

		/// <summary>
		/// The element type of a sequence type (T for IEnumerable&lt;T&gt;, IQueryable&lt;T&gt;,
		/// T[], List&lt;T&gt;...); a type that is no sequence is returned as it is.
		/// </summary>
		public static Type GetElementType(Type seqType)
		{
			if (seqType.IsArray)
				return seqType.GetElementType();

			Type enumerable = FindIEnumerable(seqType);
			return enumerable == null ? seqType : enumerable.GetGenericArguments()[0];
		}

		private static Type FindIEnumerable(Type seqType)
		{
			if (seqType == null || seqType == typeof(string))
				return null;

			if (seqType.IsGenericType && seqType.GetGenericTypeDefinition() == typeof(IEnumerable<>))
				return seqType;

			foreach (Type iface in seqType.GetInterfaces())
			{
				if (iface.IsGenericType && iface.GetGenericTypeDefinition() == typeof(IEnumerable<>))
					return iface;
			}
			return FindIEnumerable(seqType.BaseType);
		}
	}
}
