namespace easyTrack {

        using System;
        
        
        /// <summary>
        ///Represents a strongly typed in-memory cache of data.
        ///</summary>
        [global::System.Serializable()]
        [global::System.ComponentModel.DesignerCategoryAttribute("code")]
        [global::System.ComponentModel.ToolboxItem(true)]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
        [global::System.Xml.Serialization.XmlRootAttribute("DsMissing")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
        public class DsMissing : global::System.Data.DataSet {
            
            private dev_VWMISSINGDataTable tabledev_VWMISSING;

            private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
            public DsMissing() {
                this.BeginInit();
                this.InitClass();
                System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                base.Tables.CollectionChanged += schemaChangedHandler1;
                base.Relations.CollectionChanged += schemaChangedHandler1;
                this.EndInit();
            }
            
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
            protected DsMissing(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context, false) {
                if ((this.IsBinarySerialized(info, context) == true)) {
                    this.InitVars(false);
                    System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                    this.Tables.CollectionChanged += schemaChangedHandler1;
                    this.Relations.CollectionChanged += schemaChangedHandler1;
                    return;
                }
                string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
                if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                    global::System.Data.DataSet ds = new global::System.Data.DataSet();
                    ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                    if ((ds.Tables["dev_VWMISSING"] != null)) {
                        base.Tables.Add(new dev_VWMISSINGDataTable(ds.Tables["dev_VWMISSING"]));
                    }
                    this.DataSetName = ds.DataSetName;
                    this.Prefix = ds.Prefix;
                    this.Namespace = ds.Namespace;
                    this.Locale = ds.Locale;
                    this.CaseSensitive = ds.CaseSensitive;
                    this.EnforceConstraints = ds.EnforceConstraints;
                    this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                    this.InitVars();
                }
                else {
                    this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                }
                this.GetSerializationData(info, context);
                System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                base.Tables.CollectionChanged += schemaChangedHandler;
                this.Relations.CollectionChanged += schemaChangedHandler;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
            public dev_VWMISSINGDataTable dev_VWMISSING {
                get {
                    return this.tabledev_VWMISSING;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
            [global::System.ComponentModel.Browsable(true)]
            [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
            public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
                get {
                    return this._schemaSerializationMode;
                }
                set {
                    this._schemaSerializationMode = value;
                }
            }
            
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
            [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
            public new global::System.Data.DataTableCollection Tables {
                get {
                    return base.Tables;
                }
            }
            
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
            [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
            public new global::System.Data.DataRelationCollection Relations {
                get {
                    return base.Relations;
                }
            }
            
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
            protected override void InitializeDerivedDataSet() {
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
            public override global::System.Data.DataSet Clone() {
                DsMissing cln = ((DsMissing)(base.Clone()));
                cln.InitVars();
                cln.SchemaSerializationMode = this.SchemaSerializationMode;
                return cln;
            }
            
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
            protected override bool ShouldSerializeTables() {
                return false;
            }
            
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
            protected override bool ShouldSerializeRelations() {
                return false;
            }
            
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
            protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
                if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                    this.Reset();
                    global::System.Data.DataSet ds = new global::System.Data.DataSet();
                    ds.ReadXml(reader);
                    if ((ds.Tables["dev_VWMISSING"] != null)) {
                        base.Tables.Add(new dev_VWMISSINGDataTable(ds.Tables["dev_VWMISSING"]));
                    }
                    this.DataSetName = ds.DataSetName;
                    this.Prefix = ds.Prefix;
                    this.Namespace = ds.Namespace;
                    this.Locale = ds.Locale;
                    this.CaseSensitive = ds.CaseSensitive;
                    this.EnforceConstraints = ds.EnforceConstraints;
                    this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                    this.InitVars();
                }
                else {
                    this.ReadXml(reader);
                    this.InitVars();
                }
            }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
            protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
                global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
                this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
                stream.Position = 0;
                return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
            }
            
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
            internal void InitVars() {
                this.InitVars(true);
            }
            
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
            internal void InitVars(bool initTable) {
                this.tabledev_VWMISSING = ((dev_VWMISSINGDataTable)(base.Tables["dev_VWMISSING"]));
                if ((initTable == true)) {
                    if ((this.tabledev_VWMISSING != null)) {
                        this.tabledev_VWMISSING.InitVars();
                    }
                }
            }
            
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
            private void InitClass() {
                this.DataSetName = "DsMissing";
                this.Prefix = "";
                this.Namespace = "http://tempuri.org/DsMissing.xsd";
                this.EnforceConstraints = true;
                this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
                this.tabledev_VWMISSING = new dev_VWMISSINGDataTable();
                base.Tables.Add(this.tabledev_VWMISSING);
            }
            
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
            private bool ShouldSerializedev_VWMISSING() {
                return false;
            }
            
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
            private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e) {
                if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove)) {
                    this.InitVars();
                }
            }
            
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                DsMissing ds = new DsMissing();
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
                any.Namespace = ds.Namespace;
                sequence.Items.Add(any);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
            public delegate void dev_VWMISSINGRowChangeEventHandler(object sender, dev_VWMISSINGRowChangeEvent e);
            
            /// <summary>
            ///Represents the strongly named DataTable class.
            ///</summary>
            [global::System.Serializable()]
            [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
            public class dev_VWMISSINGDataTable : global::System.Data.TypedTableBase<dev_VWMISSINGRow> {
                
                private global::System.Data.DataColumn columnasset_code;

                private global::System.Data.DataColumn columnasset_name;

                private global::System.Data.DataColumn columncategory_id;

                private global::System.Data.DataColumn columncategory_name;

                private global::System.Data.DataColumn columnSubCategory_ID;

                private global::System.Data.DataColumn columnSubCategory_Name;

                private global::System.Data.DataColumn columnFROM_DIVISION;

                private global::System.Data.DataColumn columnFROM_DIVISION_NAME;

                private global::System.Data.DataColumn columnFROM_DEPARTMENT;

                private global::System.Data.DataColumn columnFROM_DEPARTMENT_NAME;

                private global::System.Data.DataColumn columnFROM_BUILDING;

                private global::System.Data.DataColumn columnFROM_BUILDING_NAME;

                private global::System.Data.DataColumn columnFROM_ROOM;

                private global::System.Data.DataColumn columnFROM_ROOM_NAME;

                private global::System.Data.DataColumn columnFROM_CUSTODIAN;

                private global::System.Data.DataColumn columnFROM_CUSTODIAN_NAME;

                private global::System.Data.DataColumn columnFROM_STATUS;

                private global::System.Data.DataColumn columnFROM_STATUS_NAME;

                private global::System.Data.DataColumn columnCustomer_ID;

                private global::System.Data.DataColumn columnCompany_ID;
            
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public dev_VWMISSINGDataTable() {
                    this.TableName = "dev_VWMISSING";
                    this.BeginInit();
                    this.InitClass();
                    this.EndInit();
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                internal dev_VWMISSINGDataTable(global::System.Data.DataTable table) {
                    this.TableName = table.TableName;
                    if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                        this.CaseSensitive = table.CaseSensitive;
                    }
                    if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                        this.Locale = table.Locale;
                    }
                    if ((table.Namespace != table.DataSet.Namespace)) {
                        this.Namespace = table.Namespace;
                    }
                    this.Prefix = table.Prefix;
                    this.MinimumCapacity = table.MinimumCapacity;
                }
            
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                protected dev_VWMISSINGDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                        base(info, context) {
                    this.InitVars();
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataColumn asset_codeColumn {
                    get {
                        return this.columnasset_code;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataColumn asset_nameColumn {
                    get {
                        return this.columnasset_name;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataColumn category_idColumn {
                    get {
                        return this.columncategory_id;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataColumn category_nameColumn {
                    get {
                        return this.columncategory_name;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataColumn SubCategory_IDColumn {
                    get {
                        return this.columnSubCategory_ID;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataColumn SubCategory_NameColumn {
                    get {
                        return this.columnSubCategory_Name;
                    }
                }
                
         [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataColumn FROM_DIVISIONColumn {
                    get {
                        return this.columnFROM_DIVISION;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataColumn FROM_DIVISION_NAMEColumn {
                    get {
                        return this.columnFROM_DIVISION_NAME;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataColumn FROM_DEPARTMENTColumn {
                    get {
                        return this.columnFROM_DEPARTMENT;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataColumn FROM_DEPARTMENT_NAMEColumn {
                    get {
                        return this.columnFROM_DEPARTMENT_NAME;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataColumn FROM_BUILDINGColumn {
                    get {
                        return this.columnFROM_BUILDING;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataColumn FROM_BUILDING_NAMEColumn {
                    get {
                        return this.columnFROM_BUILDING_NAME;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataColumn FROM_ROOMColumn {
                    get {
                        return this.columnFROM_ROOM;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataColumn FROM_ROOM_NAMEColumn {
                    get {
                        return this.columnFROM_ROOM_NAME;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataColumn FROM_CUSTODIANColumn {
                    get {
                        return this.columnFROM_CUSTODIAN;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataColumn FROM_CUSTODIAN_NAMEColumn {
                    get {
                        return this.columnFROM_CUSTODIAN_NAME;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataColumn FROM_STATUSColumn {
                    get {
                        return this.columnFROM_STATUS;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataColumn FROM_STATUS_NAMEColumn {
                    get {
                        return this.columnFROM_STATUS_NAME;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataColumn Customer_IDColumn {
                    get {
                        return this.columnCustomer_ID;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataColumn Company_IDColumn {
                    get {
                        return this.columnCompany_ID;
                    }
                }
                
                [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                [global::System.ComponentModel.Browsable(false)]
                public int Count {
                    get {
                        return this.Rows.Count;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public dev_VWMISSINGRow this[int index] {
                    get {
                        return ((dev_VWMISSINGRow)(this.Rows[index]));
                    }
                }
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public event dev_VWMISSINGRowChangeEventHandler dev_VWMISSINGRowChanging;
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public event dev_VWMISSINGRowChangeEventHandler dev_VWMISSINGRowChanged;
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public event dev_VWMISSINGRowChangeEventHandler dev_VWMISSINGRowDeleting;
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public event dev_VWMISSINGRowChangeEventHandler dev_VWMISSINGRowDeleted;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public void Adddev_VWMISSINGRow(dev_VWMISSINGRow row) {
                    this.Rows.Add(row);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public dev_VWMISSINGRow Adddev_VWMISSINGRow(string asset_code, string asset_name, int category_id, string category_name, int SubCategory_ID, string SubCategory_Name, int FROM_DIVISION, string FROM_DIVISION_NAME, int FROM_DEPARTMENT, string FROM_DEPARTMENT_NAME, int FROM_BUILDING, string FROM_BUILDING_NAME, int FROM_ROOM, string FROM_ROOM_NAME, string FROM_CUSTODIAN, string FROM_CUSTODIAN_NAME, int FROM_STATUS, string FROM_STATUS_NAME, string Customer_ID, int Company_ID) {
                    dev_VWMISSINGRow rowdev_VWMISSINGRow = ((dev_VWMISSINGRow)(this.NewRow()));
                    object[] columnValuesArray = new object[] {
                            asset_code,
                            asset_name,
                            category_id,
                            category_name,
                            SubCategory_ID,
                            SubCategory_Name,
                            FROM_DIVISION,
                            FROM_DIVISION_NAME,
                            FROM_DEPARTMENT,
                            FROM_DEPARTMENT_NAME,
                            FROM_BUILDING,
                            FROM_BUILDING_NAME,
                            FROM_ROOM,
                            FROM_ROOM_NAME,
                            FROM_CUSTODIAN,
                            FROM_CUSTODIAN_NAME,
                            FROM_STATUS,
                            FROM_STATUS_NAME,
                            Customer_ID,
                            Company_ID};
                    rowdev_VWMISSINGRow.ItemArray = columnValuesArray;
                    this.Rows.Add(rowdev_VWMISSINGRow);
                    return rowdev_VWMISSINGRow;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public dev_VWMISSINGRow FindByasset_codeCustomer_ID(string asset_code, string Customer_ID) {
                    return ((dev_VWMISSINGRow)(this.Rows.Find(new object[] {
                                asset_code,
                                Customer_ID})));
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public override global::System.Data.DataTable Clone() {
                    dev_VWMISSINGDataTable cln = ((dev_VWMISSINGDataTable)(base.Clone()));
                    cln.InitVars();
                    return cln;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                protected override global::System.Data.DataTable CreateInstance() {
                    return new dev_VWMISSINGDataTable();
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                internal void InitVars() {
                    this.columnasset_code = base.Columns["asset_code"];
                    this.columnasset_name = base.Columns["asset_name"];
                    this.columncategory_id = base.Columns["category_id"];
                    this.columncategory_name = base.Columns["category_name"];
                    this.columnSubCategory_ID = base.Columns["SubCategory_ID"];
                    this.columnSubCategory_Name = base.Columns["SubCategory_Name"];
                    this.columnFROM_DIVISION = base.Columns["FROM_DIVISION"];
                    this.columnFROM_DIVISION_NAME = base.Columns["FROM_DIVISION_NAME"];
                    this.columnFROM_DEPARTMENT = base.Columns["FROM_DEPARTMENT"];
                    this.columnFROM_DEPARTMENT_NAME = base.Columns["FROM_DEPARTMENT_NAME"];
                    this.columnFROM_BUILDING = base.Columns["FROM_BUILDING"];
                    this.columnFROM_BUILDING_NAME = base.Columns["FROM_BUILDING_NAME"];
                    this.columnFROM_ROOM = base.Columns["FROM_ROOM"];
                    this.columnFROM_ROOM_NAME = base.Columns["FROM_ROOM_NAME"];
                    this.columnFROM_CUSTODIAN = base.Columns["FROM_CUSTODIAN"];
                    this.columnFROM_CUSTODIAN_NAME = base.Columns["FROM_CUSTODIAN_NAME"];
                    this.columnFROM_STATUS = base.Columns["FROM_STATUS"];
                    this.columnFROM_STATUS_NAME = base.Columns["FROM_STATUS_NAME"];
                    this.columnCustomer_ID = base.Columns["Customer_ID"];
                    this.columnCompany_ID = base.Columns["Company_ID"];
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                private void InitClass() {
                    this.columnasset_code = new global::System.Data.DataColumn("asset_code", typeof(string), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnasset_code);
                    this.columnasset_name = new global::System.Data.DataColumn("asset_name", typeof(string), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnasset_name);
                    this.columncategory_id = new global::System.Data.DataColumn("category_id", typeof(int), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columncategory_id);
                    this.columncategory_name = new global::System.Data.DataColumn("category_name", typeof(string), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columncategory_name);
                    this.columnSubCategory_ID = new global::System.Data.DataColumn("SubCategory_ID", typeof(int), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnSubCategory_ID);
                    this.columnSubCategory_Name = new global::System.Data.DataColumn("SubCategory_Name", typeof(string), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnSubCategory_Name);
                    this.columnFROM_DIVISION = new global::System.Data.DataColumn("FROM_DIVISION", typeof(int), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnFROM_DIVISION);
                    this.columnFROM_DIVISION_NAME = new global::System.Data.DataColumn("FROM_DIVISION_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnFROM_DIVISION_NAME);
                    this.columnFROM_DEPARTMENT = new global::System.Data.DataColumn("FROM_DEPARTMENT", typeof(int), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnFROM_DEPARTMENT);
                    this.columnFROM_DEPARTMENT_NAME = new global::System.Data.DataColumn("FROM_DEPARTMENT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnFROM_DEPARTMENT_NAME);
                    this.columnFROM_BUILDING = new global::System.Data.DataColumn("FROM_BUILDING", typeof(int), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnFROM_BUILDING);
                    this.columnFROM_BUILDING_NAME = new global::System.Data.DataColumn("FROM_BUILDING_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnFROM_BUILDING_NAME);
                    this.columnFROM_ROOM = new global::System.Data.DataColumn("FROM_ROOM", typeof(int), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnFROM_ROOM);
                    this.columnFROM_ROOM_NAME = new global::System.Data.DataColumn("FROM_ROOM_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnFROM_ROOM_NAME);
                    this.columnFROM_CUSTODIAN = new global::System.Data.DataColumn("FROM_CUSTODIAN", typeof(string), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnFROM_CUSTODIAN);
                    this.columnFROM_CUSTODIAN_NAME = new global::System.Data.DataColumn("FROM_CUSTODIAN_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnFROM_CUSTODIAN_NAME);
                    this.columnFROM_STATUS = new global::System.Data.DataColumn("FROM_STATUS", typeof(int), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnFROM_STATUS);
                    this.columnFROM_STATUS_NAME = new global::System.Data.DataColumn("FROM_STATUS_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnFROM_STATUS_NAME);
                    this.columnCustomer_ID = new global::System.Data.DataColumn("Customer_ID", typeof(string), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnCustomer_ID);
                    this.columnCompany_ID = new global::System.Data.DataColumn("Company_ID", typeof(int), null, global::System.Data.MappingType.Element);
                    base.Columns.Add(this.columnCompany_ID);
                    this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                                    this.columnasset_code,
                                                    this.columnCustomer_ID}, true));
                    this.columnasset_code.AllowDBNull = false;
                    this.columnasset_code.MaxLength = 50;
                    this.columnasset_name.MaxLength = 100;
                    this.columncategory_name.MaxLength = 50;
                    this.columnSubCategory_Name.MaxLength = 50;
                    this.columnFROM_DIVISION_NAME.MaxLength = 50;
                    this.columnFROM_DEPARTMENT_NAME.MaxLength = 50;
                    this.columnFROM_BUILDING_NAME.MaxLength = 50;
                    this.columnFROM_ROOM_NAME.MaxLength = 50;
                    this.columnFROM_CUSTODIAN.MaxLength = 10;
                    this.columnFROM_CUSTODIAN_NAME.MaxLength = 100;
                    this.columnFROM_STATUS_NAME.MaxLength = 100;
                    this.columnCustomer_ID.AllowDBNull = false;
                    this.columnCustomer_ID.MaxLength = 50;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public dev_VWMISSINGRow Newdev_VWMISSINGRow() {
                    return ((dev_VWMISSINGRow)(this.NewRow()));
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                    return new dev_VWMISSINGRow(builder);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                protected override global::System.Type GetRowType() {
                    return typeof(dev_VWMISSINGRow);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                    base.OnRowChanged(e);
                    if ((this.dev_VWMISSINGRowChanged != null)) {
                        this.dev_VWMISSINGRowChanged(this, new dev_VWMISSINGRowChangeEvent(((dev_VWMISSINGRow)(e.Row)), e.Action));
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                    base.OnRowChanging(e);
                    if ((this.dev_VWMISSINGRowChanging != null)) {
                        this.dev_VWMISSINGRowChanging(this, new dev_VWMISSINGRowChangeEvent(((dev_VWMISSINGRow)(e.Row)), e.Action));
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                    base.OnRowDeleted(e);
                    if ((this.dev_VWMISSINGRowDeleted != null)) {
                        this.dev_VWMISSINGRowDeleted(this, new dev_VWMISSINGRowChangeEvent(((dev_VWMISSINGRow)(e.Row)), e.Action));
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                    base.OnRowDeleting(e);
                    if ((this.dev_VWMISSINGRowDeleting != null)) {
                        this.dev_VWMISSINGRowDeleting(this, new dev_VWMISSINGRowChangeEvent(((dev_VWMISSINGRow)(e.Row)), e.Action));
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public void Removedev_VWMISSINGRow(dev_VWMISSINGRow row) {
                    this.Rows.Remove(row);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                    global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                    global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                    DsMissing ds = new DsMissing();
                    global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                    any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                    any1.MinOccurs = new decimal(0);
                    any1.MaxOccurs = decimal.MaxValue;
                    any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                    sequence.Items.Add(any1);
                    global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                    any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                    any2.MinOccurs = new decimal(1);
                    any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                    sequence.Items.Add(any2);
                    global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                    attribute1.Name = "namespace";
                    attribute1.FixedValue = ds.Namespace;
                    type.Attributes.Add(attribute1);
                    global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                    attribute2.Name = "tableTypeName";
                    attribute2.FixedValue = "dev_VWMISSINGDataTable";
                    type.Attributes.Add(attribute2);
                    type.Particle = sequence;
                    global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                    if (xs.Contains(dsSchema.TargetNamespace)) {
                        global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                        global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                        try {
                            global::System.Xml.Schema.XmlSchema schema = null;
                            dsSchema.Write(s1);
                            for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                                schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                                s2.SetLength(0);
                                schema.Write(s2);
                                if ((s1.Length == s2.Length)) {
                                    s1.Position = 0;
                                    s2.Position = 0;
                                    for (; ((s1.Position != s1.Length) 
                                                && (s1.ReadByte() == s2.ReadByte())); ) {
                                        ;
                                    }
                                    if ((s1.Position == s1.Length)) {
                                        return type;
                                    }
                                }
                            }
                        }
                        finally {
                            if ((s1 != null)) {
                                s1.Close();
                            }
                            if ((s2 != null)) {
                                s2.Close();
                            }
                        }
                    }
                    xs.Add(dsSchema);
                    return type;
                }
            }
            
            /// <summary>
            ///Represents strongly named DataRow class.
            ///</summary>
            public class dev_VWMISSINGRow : global::System.Data.DataRow {
                
                private dev_VWMISSINGDataTable tabledev_VWMISSING;
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                internal dev_VWMISSINGRow(global::System.Data.DataRowBuilder rb) : 
                        base(rb) {
                    this.tabledev_VWMISSING = ((dev_VWMISSINGDataTable)(this.Table));
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public string asset_code {
                    get {
                        return ((string)(this[this.tabledev_VWMISSING.asset_codeColumn]));
                    }
                    set {
                        this[this.tabledev_VWMISSING.asset_codeColumn] = value;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public string asset_name {
                    get {
                        try {
                            return ((string)(this[this.tabledev_VWMISSING.asset_nameColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'asset_name\' in table \'dev_VWMISSING\' is DBNull.", e);
                        }
                    }
                    set {
                        this[this.tabledev_VWMISSING.asset_nameColumn] = value;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public int category_id {
                    get {
                        try {
                            return ((int)(this[this.tabledev_VWMISSING.category_idColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'category_id\' in table \'dev_VWMISSING\' is DBNull.", e);
                        }
                    }
                    set {
                        this[this.tabledev_VWMISSING.category_idColumn] = value;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public string category_name {
                    get {
                        try {
                            return ((string)(this[this.tabledev_VWMISSING.category_nameColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'category_name\' in table \'dev_VWMISSING\' is DBNull.", e);
                        }
                    }
                    set {
                        this[this.tabledev_VWMISSING.category_nameColumn] = value;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public int SubCategory_ID {
                    get {
                        try {
                            return ((int)(this[this.tabledev_VWMISSING.SubCategory_IDColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'SubCategory_ID\' in table \'dev_VWMISSING\' is DBNull.", e);
                        }
                    }
                    set {
                        this[this.tabledev_VWMISSING.SubCategory_IDColumn] = value;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public string SubCategory_Name {
                    get {
                        try {
                            return ((string)(this[this.tabledev_VWMISSING.SubCategory_NameColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'SubCategory_Name\' in table \'dev_VWMISSING\' is DBNull.", e);
                        }
                    }
                    set {
                        this[this.tabledev_VWMISSING.SubCategory_NameColumn] = value;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public int FROM_DIVISION {
                    get {
                        try {
                            return ((int)(this[this.tabledev_VWMISSING.FROM_DIVISIONColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'FROM_DIVISION\' in table \'dev_VWMISSING\' is DBNull.", e);
                        }
                    }
                    set {
                        this[this.tabledev_VWMISSING.FROM_DIVISIONColumn] = value;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public string FROM_DIVISION_NAME {
                    get {
                        try {
                            return ((string)(this[this.tabledev_VWMISSING.FROM_DIVISION_NAMEColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'FROM_DIVISION_NAME\' in table \'dev_VWMISSING\' is DBNull.", e);
                        }
                    }
                    set {
                        this[this.tabledev_VWMISSING.FROM_DIVISION_NAMEColumn] = value;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public int FROM_DEPARTMENT {
                    get {
                        try {
                            return ((int)(this[this.tabledev_VWMISSING.FROM_DEPARTMENTColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'FROM_DEPARTMENT\' in table \'dev_VWMISSING\' is DBNull.", e);
                        }
                    }
                    set {
                        this[this.tabledev_VWMISSING.FROM_DEPARTMENTColumn] = value;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public string FROM_DEPARTMENT_NAME {
                    get {
                        try {
                            return ((string)(this[this.tabledev_VWMISSING.FROM_DEPARTMENT_NAMEColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'FROM_DEPARTMENT_NAME\' in table \'dev_VWMISSING\' is DBNull.", e);
                        }
                    }
                    set {
                        this[this.tabledev_VWMISSING.FROM_DEPARTMENT_NAMEColumn] = value;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public int FROM_BUILDING {
                    get {
                        try {
                            return ((int)(this[this.tabledev_VWMISSING.FROM_BUILDINGColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'FROM_BUILDING\' in table \'dev_VWMISSING\' is DBNull.", e);
                        }
                    }
                    set {
                        this[this.tabledev_VWMISSING.FROM_BUILDINGColumn] = value;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public string FROM_BUILDING_NAME {
                    get {
                        try {
                            return ((string)(this[this.tabledev_VWMISSING.FROM_BUILDING_NAMEColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'FROM_BUILDING_NAME\' in table \'dev_VWMISSING\' is DBNull.", e);
                        }
                    }
                    set {
                        this[this.tabledev_VWMISSING.FROM_BUILDING_NAMEColumn] = value;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public int FROM_ROOM {
                    get {
                        try {
                            return ((int)(this[this.tabledev_VWMISSING.FROM_ROOMColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'FROM_ROOM\' in table \'dev_VWMISSING\' is DBNull.", e);
                        }
                    }
                    set {
                        this[this.tabledev_VWMISSING.FROM_ROOMColumn] = value;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public string FROM_ROOM_NAME {
                    get {
                        try {
                            return ((string)(this[this.tabledev_VWMISSING.FROM_ROOM_NAMEColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'FROM_ROOM_NAME\' in table \'dev_VWMISSING\' is DBNull.", e);
                        }
                    }
                    set {
                        this[this.tabledev_VWMISSING.FROM_ROOM_NAMEColumn] = value;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public string FROM_CUSTODIAN {
                    get {
                        try {
                            return ((string)(this[this.tabledev_VWMISSING.FROM_CUSTODIANColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'FROM_CUSTODIAN\' in table \'dev_VWMISSING\' is DBNull.", e);
                        }
                    }
                    set {
                        this[this.tabledev_VWMISSING.FROM_CUSTODIANColumn] = value;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public string FROM_CUSTODIAN_NAME {
                    get {
                        try {
                            return ((string)(this[this.tabledev_VWMISSING.FROM_CUSTODIAN_NAMEColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'FROM_CUSTODIAN_NAME\' in table \'dev_VWMISSING\' is DBNull.", e);
                        }
                    }
                    set {
                        this[this.tabledev_VWMISSING.FROM_CUSTODIAN_NAMEColumn] = value;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public int FROM_STATUS {
                    get {
                        try {
                            return ((int)(this[this.tabledev_VWMISSING.FROM_STATUSColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'FROM_STATUS\' in table \'dev_VWMISSING\' is DBNull.", e);
                        }
                    }
                    set {
                        this[this.tabledev_VWMISSING.FROM_STATUSColumn] = value;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public string FROM_STATUS_NAME {
                    get {
                        try {
                            return ((string)(this[this.tabledev_VWMISSING.FROM_STATUS_NAMEColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'FROM_STATUS_NAME\' in table \'dev_VWMISSING\' is DBNull.", e);
                        }
                    }
                    set {
                        this[this.tabledev_VWMISSING.FROM_STATUS_NAMEColumn] = value;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public string Customer_ID {
                    get {
                        return ((string)(this[this.tabledev_VWMISSING.Customer_IDColumn]));
                    }
                    set {
                        this[this.tabledev_VWMISSING.Customer_IDColumn] = value;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public int Company_ID {
                    get {
                        try {
                            return ((int)(this[this.tabledev_VWMISSING.Company_IDColumn]));
                        }
                        catch (global::System.InvalidCastException e) {
                            throw new global::System.Data.StrongTypingException("The value for column \'Company_ID\' in table \'dev_VWMISSING\' is DBNull.", e);
                        }
                    }
                    set {
                        this[this.tabledev_VWMISSING.Company_IDColumn] = value;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public bool Isasset_nameNull() {
                    return this.IsNull(this.tabledev_VWMISSING.asset_nameColumn);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public void Setasset_nameNull() {
                    this[this.tabledev_VWMISSING.asset_nameColumn] = global::System.Convert.DBNull;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public bool Iscategory_idNull() {
                    return this.IsNull(this.tabledev_VWMISSING.category_idColumn);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public void Setcategory_idNull() {
                    this[this.tabledev_VWMISSING.category_idColumn] = global::System.Convert.DBNull;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public bool Iscategory_nameNull() {
                    return this.IsNull(this.tabledev_VWMISSING.category_nameColumn);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public void Setcategory_nameNull() {
                    this[this.tabledev_VWMISSING.category_nameColumn] = global::System.Convert.DBNull;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public bool IsSubCategory_IDNull() {
                    return this.IsNull(this.tabledev_VWMISSING.SubCategory_IDColumn);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public void SetSubCategory_IDNull() {
                    this[this.tabledev_VWMISSING.SubCategory_IDColumn] = global::System.Convert.DBNull;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public bool IsSubCategory_NameNull() {
                    return this.IsNull(this.tabledev_VWMISSING.SubCategory_NameColumn);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public void SetSubCategory_NameNull() {
                    this[this.tabledev_VWMISSING.SubCategory_NameColumn] = global::System.Convert.DBNull;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public bool IsFROM_DIVISIONNull() {
                    return this.IsNull(this.tabledev_VWMISSING.FROM_DIVISIONColumn);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public void SetFROM_DIVISIONNull() {
                    this[this.tabledev_VWMISSING.FROM_DIVISIONColumn] = global::System.Convert.DBNull;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public bool IsFROM_DIVISION_NAMENull() {
                    return this.IsNull(this.tabledev_VWMISSING.FROM_DIVISION_NAMEColumn);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public void SetFROM_DIVISION_NAMENull() {
                    this[this.tabledev_VWMISSING.FROM_DIVISION_NAMEColumn] = global::System.Convert.DBNull;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public bool IsFROM_DEPARTMENTNull() {
                    return this.IsNull(this.tabledev_VWMISSING.FROM_DEPARTMENTColumn);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public void SetFROM_DEPARTMENTNull() {
                    this[this.tabledev_VWMISSING.FROM_DEPARTMENTColumn] = global::System.Convert.DBNull;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public bool IsFROM_DEPARTMENT_NAMENull() {
                    return this.IsNull(this.tabledev_VWMISSING.FROM_DEPARTMENT_NAMEColumn);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public void SetFROM_DEPARTMENT_NAMENull() {
                    this[this.tabledev_VWMISSING.FROM_DEPARTMENT_NAMEColumn] = global::System.Convert.DBNull;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public bool IsFROM_BUILDINGNull() {
                    return this.IsNull(this.tabledev_VWMISSING.FROM_BUILDINGColumn);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public void SetFROM_BUILDINGNull() {
                    this[this.tabledev_VWMISSING.FROM_BUILDINGColumn] = global::System.Convert.DBNull;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public bool IsFROM_BUILDING_NAMENull() {
                    return this.IsNull(this.tabledev_VWMISSING.FROM_BUILDING_NAMEColumn);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public void SetFROM_BUILDING_NAMENull() {
                    this[this.tabledev_VWMISSING.FROM_BUILDING_NAMEColumn] = global::System.Convert.DBNull;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public bool IsFROM_ROOMNull() {
                    return this.IsNull(this.tabledev_VWMISSING.FROM_ROOMColumn);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public void SetFROM_ROOMNull() {
                    this[this.tabledev_VWMISSING.FROM_ROOMColumn] = global::System.Convert.DBNull;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public bool IsFROM_ROOM_NAMENull() {
                    return this.IsNull(this.tabledev_VWMISSING.FROM_ROOM_NAMEColumn);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public void SetFROM_ROOM_NAMENull() {
                    this[this.tabledev_VWMISSING.FROM_ROOM_NAMEColumn] = global::System.Convert.DBNull;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public bool IsFROM_CUSTODIANNull() {
                    return this.IsNull(this.tabledev_VWMISSING.FROM_CUSTODIANColumn);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public void SetFROM_CUSTODIANNull() {
                    this[this.tabledev_VWMISSING.FROM_CUSTODIANColumn] = global::System.Convert.DBNull;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public bool IsFROM_CUSTODIAN_NAMENull() {
                    return this.IsNull(this.tabledev_VWMISSING.FROM_CUSTODIAN_NAMEColumn);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public void SetFROM_CUSTODIAN_NAMENull() {
                    this[this.tabledev_VWMISSING.FROM_CUSTODIAN_NAMEColumn] = global::System.Convert.DBNull;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public bool IsFROM_STATUSNull() {
                    return this.IsNull(this.tabledev_VWMISSING.FROM_STATUSColumn);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public void SetFROM_STATUSNull() {
                    this[this.tabledev_VWMISSING.FROM_STATUSColumn] = global::System.Convert.DBNull;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public bool IsFROM_STATUS_NAMENull() {
                    return this.IsNull(this.tabledev_VWMISSING.FROM_STATUS_NAMEColumn);
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public void SetFROM_STATUS_NAMENull() {
                    this[this.tabledev_VWMISSING.FROM_STATUS_NAMEColumn] = global::System.Convert.DBNull;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public bool IsCompany_IDNull() {
                    return this.IsNull(this.tabledev_VWMISSING.Company_IDColumn);
                }
               
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public void SetCompany_IDNull() {
                    this[this.tabledev_VWMISSING.Company_IDColumn] = global::System.Convert.DBNull;
                }
            }
            
            /// <summary>
            ///Row event argument class
            ///</summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
            public class dev_VWMISSINGRowChangeEvent : global::System.EventArgs {
                
                private dev_VWMISSINGRow eventRow;

                private global::System.Data.DataRowAction eventAction;
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public dev_VWMISSINGRowChangeEvent(dev_VWMISSINGRow row, global::System.Data.DataRowAction action) {
                    this.eventRow = row;
                    this.eventAction = action;
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public dev_VWMISSINGRow Row {
                    get {
                        return this.eventRow;
                    }
                }
                
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "12.0.0.0")]
                public global::System.Data.DataRowAction Action {
                    get {
                        return this.eventAction;
                    }
                }
            }
        }
}

#pragma warning restore 1591
