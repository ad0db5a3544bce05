// Stand-in for the object framework of the outside report library (Infragistics.Models.Data), which no
// package registry serves: only the members 004_InfragisticsReports uses, with the plainest bodies.
namespace Infragistics.Models.Data
{
    using System;
    using System.Collections.Generic;
    using Infragistics.Models.Data.Serialization;

    public abstract class DataObject
    {
        public abstract DataType GetDataType();

        // A plain data object has no values of its own to write.
        protected virtual void WriteValues(IDataPropertyWriter writer)
        {
        }

        protected virtual object GetValue(DataProperty prop, bool createDefaultInstance)
        {
            throw new ArgumentException(prop.Name + " is not a property of " + this.GetType().Name, "prop");
        }

        protected virtual void SetValue(DataProperty prop, object value)
        {
            throw new ArgumentException(prop.Name + " is not a property of " + this.GetType().Name, "prop");
        }
    }

    public enum DataTypeKind
    {
        Class,
        Enum
    }

    public class DataType
    {
        /// <summary>
        /// In this stub the constructor keeps none of its arguments, so a data type carries no
        /// namespace, name, kind, instance factory or members. The library's type descriptor is
        /// built from these same arguments.
        /// </summary>
        public DataType(string ns, string name, DataTypeKind kind, Type type, Type baseType, DataType baseDataType,
            Func<DataType, object> createInstance, Action<DataType, DataCollection<DataMember>> loadMembers, Attribute[] attributes)
        {
        }
    }

    public class DataEnumType : DataType
    {
        public DataEnumType(string ns, string name, Type type, Func<DataType, object> defaultValue, bool flags)
            : base(ns, name, DataTypeKind.Enum, type, typeof(Enum), null, defaultValue, null, null)
        {
            this.Flags = flags;
        }

        public List<DataEnumValue> Values { get; } = new List<DataEnumValue>();

        public bool Flags { get; }
    }

    public class DataEnumValue
    {
        /// <summary>
        /// The name and value are dropped in this stub, so an enum value here holds nothing.
        /// </summary>
        public DataEnumValue(string name, int value)
        {
        }
    }

    public abstract class DataMember
    {
        protected DataMember(string name)
        {
            this.Name = name;
        }

        public string Name { get; }
    }

    public enum DataPropertyFlags
    {
        None,
        ReadWriteExpression
    }

    public class DataProperty : DataMember
    {
        private DataProperty(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Only the name is kept in this stub. The owner, type, default value and flags are
        /// dropped, although the library's property descriptor is defined by them.
        /// </summary>
        public static DataProperty Create(DataType owner, string name, Type type, object defaultValue, DataPropertyFlags flags)
        {
            return new DataProperty(name);
        }

        public static DataProperty Create(DataType owner, string name, DataType type, object defaultValue, DataPropertyFlags flags)
        {
            return new DataProperty(name);
        }
    }

    public class DataCollection<T> : List<T>
    {
        /// <summary>
        /// The owner and property are ignored here, so the list does not know which object or
        /// property it belongs to.
        /// </summary>
        public DataCollection(DataObject owner, DataProperty property)
        {
        }
    }

    public static class DataObjectImpl
    {
        public static void SetValue<T>(DataObject owner, DataProperty prop, T value, Action<T, T> changed, ref T field)
        {
            T oldValue = field;
            field = value;
            if (changed != null)
                changed(oldValue, value);
        }

        public static void SetDataObjectValue<T>(DataObject owner, DataProperty prop, T value, Action<T, T> changed, ref T field)
        {
            SetValue(owner, prop, value, changed, ref field);
        }

        public static void ValidateStringValue(string value, string propertyName)
        {
            if (value == null)
                throw new ArgumentNullException(propertyName);
        }

        public static void ThrowCannotSetCollectionProperty(string propertyName)
        {
            throw new InvalidOperationException("The collection property " + propertyName + " cannot be set.");
        }

        // Nothing here listens for new collections.
        public static void NotifyCollectionCreated<T>(DataObject owner, DataProperty prop, DataCollection<T> collection)
        {
        }
    }

    public abstract class ModelItem
    {
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class ModelPropertyValidatorAttribute : Attribute
    {
        public ModelPropertyValidatorAttribute(Type validatorType)
        {
        }
    }
}

namespace Infragistics.Models.Data.Serialization
{
    public interface IDataPropertyWriter
    {
        void WriteInt(DataProperty prop, int value);
        void WriteString(DataProperty prop, string value);
        void WriteObject(DataProperty prop, object value);
        void WriteEnum(DataProperty prop, int value, bool flags);
        void WriteDataObject(DataProperty prop, object value);
    }
}

namespace Infragistics.Models.Data.Bindings
{
    using System;
    using Infragistics.Models.Data.Bindings.Evaluation;

    public class DataPropertyReadWriteExpression<TOwner, TValue>
    {
        private readonly TOwner _owner;
        private readonly Func<TOwner, DataEvaluation, TValue> _get;
        private readonly Action<TOwner, TValue> _set;

        public DataPropertyReadWriteExpression(TOwner owner, DataProperty prop, Func<TOwner, DataEvaluation, TValue> get, Action<TOwner, TValue> set)
        {
            _owner = owner;
            _get = get;
            _set = set;
        }

        public TValue Evaluate()
        {
            return _get(_owner, new DataEvaluation());
        }

        public void SetValue(TValue value)
        {
            _set(_owner, value);
        }
    }
}

namespace Infragistics.Models.Data.Bindings.Evaluation
{
    using System;

    public class DataEvaluation
    {
        // Nothing re-evaluates an expression when a source changes here, so a dependency is only passed on.
        public T RegisterDependency<T>(T source, string propertyName)
        {
            return source;
        }

        public TResult Validate<TSource, TResult>(bool condition, TSource source, Func<TSource, DataEvaluation, TResult> evaluate)
        {
            return condition ? evaluate(source, this) : default(TResult);
        }
    }
}
