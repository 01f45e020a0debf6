using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ColoredRowTestApp
{
    public class CustomDataGrid : DataGrid
    {
        private System.ComponentModel.Container components = null;
        public CustomDataGrid()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose();
            base.Dispose( disposing );
        }

        //this is our "method" for displaying the custom editor
        private class CustomTableStylesCollectionEditor : CollectionEditor
        {
            public CustomTableStylesCollectionEditor(Type type)
                : base(type)
            {}

            protected override Type[] CreateNewItemTypes()
            {
            // to support adding custom tablestyles additional types can be added here.
                Type[] types = new Type[1];
                // Only this type is offered, so the designer's Add always creates a
                // CustomStylesCollection and never a plain DataGridTableStyle, which would lack
                // the column editor below.
                types[0] = typeof(CustomStylesCollection);
                return types;
            }
        }

        //this is our "hook" that assigns our custom editor to the TableStyles property
        [EditorAttribute(typeof(CustomTableStylesCollectionEditor), 
        typeof(System.Drawing.Design.UITypeEditor))]
        public new GridTableStylesCollection TableStyles
        {
            // Hiding the property with new exists only to carry the editor attribute, so code
            // holding a plain DataGrid reference still reaches the same collection.
            get
            {
                return base.TableStyles;
            }
        }

        private void InitializeComponent()
        {
            // 
            // CustomDataGrid
            // 
            this.components = new System.ComponentModel.Container();
        }
    }

    public class CustomStylesCollection : DataGridTableStyle
    {
        private System.ComponentModel.Container components = null;

        public CustomStylesCollection()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose();
            base.Dispose( disposing );
        }

        //this is our "method" for displaying the custom editor
        private class CustomColumnStylesCollectionEditor : CollectionEditor
        {
            public CustomColumnStylesCollectionEditor(Type type)
                : base(type)
            {
            }

            protected override Type[] CreateNewItemTypes()
            {
            // to support adding custom column styles additional types can be added here
                Type[] types = new Type[3];
                // The Add drop-down lists these in this order, and the first entry is what the Add
                // button itself creates.
                types[0] = typeof(FormattedTextBoxColumn);
                types[1] = typeof(DataGridTextBoxColumn);
                types[2] = typeof(DataGridBoolColumn);
                return types;
            }
        }

        //this is our "hook" that assigns our custom editor to the GridColumnStyles property
        [EditorAttribute(typeof(CustomColumnStylesCollectionEditor), 
        typeof(System.Drawing.Design.UITypeEditor))]
        public new GridColumnStylesCollection GridColumnStyles
        {
            // Same pattern as TableStyles, so the base collection is returned unchanged.
            get
            {
                return base.GridColumnStyles;
            }
        }

        protected override DataGridColumnStyle CreateGridColumn(PropertyDescriptor prop, bool isDefault)
        {
            // Columns generated from bound data come from the base and never as
            // FormattedTextBoxColumn, which only the editor adds.
            return base.CreateGridColumn(prop, isDefault);
        }

        private void InitializeComponent()
        {
            // 
            // CustomStylesCollection
            // 
            this.components = new System.ComponentModel.Container();
        }
    }
}
