namespace Infragistics.Reports
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic.Reactive;
    using Infragistics;
    using Infragistics.Models.Data;
    using Infragistics.Models.Data.Bindings;
    using Infragistics.Models.Data.Bindings.Evaluation;
    using Infragistics.Models.Data.Serialization;
    
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal class Query : DataObject
    {
        #region Fields
            private int _timeout;
            private string _commandText;
        #endregion

        #region Clone
            internal Query Clone()
            {
                Query obj = new Query()
                {
                    CommandText = this.CommandText,
                    Timeout = this.Timeout
                };
                return obj;
            }
            internal bool Unchanged(object obj)
            {
                if (obj != null)
                {
                    Query other = obj as Query;
                    if ((object)other != null)
                    {
                        return
                            this.CommandText.Equals(other.CommandText, StringComparison.Ordinal) &&
                            this.Timeout.Equals(other.Timeout);
                    }
                }
                return false;
            }
        #endregion

        #region Initialize
            public Query()
            {
                this.Initialize();
            }
        #endregion

        #region Type Loaders
            private static void LoadTypeMembers(DataType type, DataCollection<DataMember> collection)
            {
                collection.Capacity = 2;
                collection.Add(TimeoutProperty);
                collection.Add(CommandTextProperty);
            }
        #endregion
        #region Type Overrides
            public override DataType GetDataType()
            {
                return DataTypeInstance;
            }
        #endregion
        #region Serialization
            protected override void WriteValues(IDataPropertyWriter writer)
            {
                writer.WriteInt(TimeoutProperty, this._timeout);
                writer.WriteString(CommandTextProperty, this._commandText);
                base.WriteValues(writer);
            }
        #endregion
        #region Getters & Setters
            protected override object GetValue(DataProperty prop, bool createDefaultInstance)
            {
                DataMember currentIdentifier = prop;
                if (currentIdentifier.Name.Length == 7)
                {
                    if (prop == TimeoutProperty) { return this.Timeout; }
                }
                else if (currentIdentifier.Name.Length == 11)
                {
                    if (prop == CommandTextProperty) { return this.CommandText; }
                }
                return base.GetValue(prop, createDefaultInstance);
            }
            protected override void SetValue(DataProperty prop, object value)
            {
                DataMember currentIdentifier = prop;
                if (currentIdentifier.Name.Length == 7)
                {
                    if (prop == TimeoutProperty) { this.Timeout = (System.Int32)value; return; }
                }
                else if (currentIdentifier.Name.Length == 11)
                {
                    if (prop == CommandTextProperty) { this.CommandText = (System.String)value; return; }
                }
                base.SetValue(prop, value);
            }
        #endregion
        #region Properties
            #region Initialize
                private void Initialize()
                {
                    this.Timeout = 30;
                    this.CommandText = string.Empty;
                }
            #endregion
            
            /// <summary>Gets or sets the query timeout value.</summary>
            public Int32 Timeout
            {
                get
                {
                    return this._timeout;
                } 
                set
                {
                    if (this._timeout != value)
                    {
                        DataObjectImpl.SetValue(this, TimeoutProperty, value, null, ref this._timeout);
                    }
                }
            }
            
            /// <summary>
            /// Gets or sets the report command string to pass to a database data source. 
            /// </summary>
            public String CommandText
            {
                get
                {
                    return this._commandText;
                } 
                set
                {
                    if (this._commandText != value)
                    {
                        DataObjectImpl.ValidateStringValue(value, "CommandText");
                        DataObjectImpl.SetValue(this, CommandTextProperty, value, null, ref this._commandText);
                    }
                }
            }
        #endregion
        #region Data Type
            public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports", "Query", DataTypeKind.Class, typeof(Query), typeof(DataObject), null, (t) => new Query(), LoadTypeMembers, null);
        #endregion
        #region Members
            public static readonly DataProperty TimeoutProperty = DataProperty.Create(DataTypeInstance, "Timeout", typeof(System.Int32), 30, DataPropertyFlags.None);
            
            public static readonly DataProperty CommandTextProperty = DataProperty.Create(DataTypeInstance, "CommandText", typeof(System.String), string.Empty, DataPropertyFlags.None);
        #endregion
    }
}
