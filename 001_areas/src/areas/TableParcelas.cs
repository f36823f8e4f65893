/*
 * Shows a three-level hierarchy in an Infragistics grid. Top-level "Parcelas" rows each hold
 * "SubParcelas" rows with a Tracks value, and those hold "Puntos" rows of GPS, UTM, date and time
 * values. InitializeComponent builds the data-source bands and matching grid bands, then binds the
 * grid through DataMember "Parcelas". No rows are added here; callers reach the data through the
 * public fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinMaskedEdit;


namespace areas
{
    public class TableParcelas : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Its root band is keyed "Parcelas", the same key the grid's DataMember names.
        /// </summary>
        public Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        public Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private System.ComponentModel.IContainer components;

        public TableParcelas()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

		/// <summary>
		/// The container owns ultraDataSource1, since that was created with this.components, so
		/// disposing it frees the data source.
		/// </summary>
		private void DisposeComponents ()
		{
            if (components != null)
            {
                components.Dispose();
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container ();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Parcelas", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Nombre = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Nombre", -1, null, 1285143345, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Descripcion = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Descripción", -1, null, 1285143345, 1, 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Description = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description", -1, null, 1285143345, 2, 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Techndifccult = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Technical difficulty", -1, null, 1285143345, 3, 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_DateUP = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date uploaded", -1, null, 1285143346, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_URL = new Infragistics.Win.UltraWinGrid.UltraGridColumn("URL", -1, null, 1285143346, 1, 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Photos = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Photos", -1, null, 1285143344, 0, 0, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Disabled, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Time = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Time", -1, null, 1285143344, 1, 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_SubParcelas = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SubParcelas");
            Infragistics.Win.UltraWinDataSource.UltraDataBand band = new Infragistics.Win.UltraWinDataSource.UltraDataBand("SubParcelas");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn column_Tracks = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Tracks");
            Infragistics.Win.UltraWinDataSource.UltraDataBand band2 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("Puntos");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn column_Num = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Number");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn column_Lat = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Latitude");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn column_Long = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Longitude");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn column_Elevation = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Elevation GPS");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn column_UTMY = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("UTM Y");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn column_UTMX = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("UTM X");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn column_UTMZ = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("UTM Z ");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn column_Date = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Date");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn column_Time = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Time");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn columnnombre = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Nombre");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn columndescripcion = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Descripción");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn columndescription = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn columnTechndiffculty = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Technical difficulty");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn columndateup = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Date uploaded");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn columnURL = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("URL");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn columnPhotos = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Photos");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn columntime = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Time");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Num = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Number");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Lat = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Latitude");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Long = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Longitude");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Elevation = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Elevation GPS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_UTMY = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UTM Y");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_UTMX = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UTM X");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_UTMZ = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UTM Z ");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Date = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Tiempo = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Time");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Tracks = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Tracks");
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup_Foto = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Foto", 1285143344);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup_Principal = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Principal", 1285143345);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup_Datos = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Datos", 1285143346);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SubParcelas", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Tracks2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Tracks");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Puntos = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Puntos");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Puntos", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Num2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Number");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Lat2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Latitude");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Long2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Longitude");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Elevation2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Elevation GPS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_UTMY2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UTM Y");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_UTMX2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UTM X");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_UTMZ2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UTM Z ");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Date2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn_Time2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Time");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // column_Num
            // 
            column_Num.DataType = typeof(decimal);
            // 
            // column_Lat
            // 
            column_Lat.DataType = typeof(double);
            column_Lat.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            // 
            // column_Long
            // 
            column_Long.DataType = typeof(double);
            column_Long.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            // 
            // column_Elevation
            // 
            column_Elevation.DataType = typeof(double);
            column_Elevation.ReadOnly = Infragistics.Win.DefaultableBoolean.False;
            // 
            // column_UTMY
            // 
            column_UTMY.DataType = typeof(double);
            column_UTMY.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            // 
            // column_UTMX
            // 
            column_UTMX.DataType = typeof(double);
            column_UTMX.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            // 
            // column_UTMZ
            // 
            column_UTMZ.DataType = typeof(double);
            column_UTMZ.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            // 
            // column_Date
            // 
            column_Date.DataType = typeof(System.DateTime);
            column_Date.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            // 
            // column_Time
            // 
            column_Time.DataType = typeof(System.DateTime);
            column_Time.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            band2.Columns.AddRange(new object[] {
            column_Num,
            column_Lat,
            column_Long,
            column_Elevation,
            column_UTMY,
            column_UTMX,
            column_UTMZ,
            column_Date,
            column_Time});
            band.ChildBands.AddRange(new object[] {
            band2});
            column_Tracks.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            band.Columns.AddRange(new object[] {
            column_Tracks});
            this.ultraDataSource1.Band.ChildBands.AddRange(new object[] {
            band});
            // 
            // columndateup
            // 
            columndateup.DataType = typeof(System.DateTime);
            // 
            // columnPhotos
            // 
            columnPhotos.DataType = typeof(System.Drawing.Bitmap);
            // 
            // columntime
            // 
            columntime.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            columnnombre,
            columndescripcion,
            columndescription,
            columnTechndiffculty,
            columndateup,
            columnURL,
            columnPhotos,
            columntime});
            this.ultraDataSource1.Band.Key = "Parcelas";
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.AllowDrop = true;
            this.ultraGrid1.DataMember = "Parcelas";
            this.ultraGrid1.DataSource = this.ultraDataSource1;
            this.ultraGrid1.DisplayLayout.AddNewBox.Hidden = false;
            appearance20.BackColor = System.Drawing.Color.White;
            this.ultraGrid1.DisplayLayout.Appearance = appearance20;
            ultraGridBand1.AutoPreviewEnabled = true;
            ultraGridColumn_Nombre.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn_Nombre.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn_Nombre.Width = 607;
            ultraGridColumn_Descripcion.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn_Descripcion.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn_Descripcion.Width = 607;
            ultraGridColumn_Description.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn_Description.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn_Description.Width = 607;
            ultraGridColumn_Techndifccult.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn_Techndifccult.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn_Techndifccult.Width = 607;
            ultraGridColumn_DateUP.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn_DateUP.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn_DateUP.RowLayoutColumnInfo.SpanY = 4;
            ultraGridColumn_DateUP.Width = 177;
            ultraGridColumn_URL.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn_URL.RowLayoutColumnInfo.OriginY = 6;
            ultraGridColumn_URL.RowLayoutColumnInfo.SpanY = 4;
            ultraGridColumn_URL.Width = 158;
            ultraGridColumn_Photos.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn_Photos.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn_Photos.RowLayoutColumnInfo.SpanY = 6;
            ultraGridColumn_Photos.Width = 573;
            ultraGridColumn_Time.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn_Time.RowLayoutColumnInfo.OriginY = 8;
            ultraGridColumn_Time.Width = 573;
            ultraGridColumn_SubParcelas.Header.VisiblePosition = 8;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn_Nombre,
            ultraGridColumn_Descripcion,
            ultraGridColumn_Description,
            ultraGridColumn_Techndifccult,
            ultraGridColumn_DateUP,
            ultraGridColumn_URL,
            ultraGridColumn_Photos,
            ultraGridColumn_Time,
            ultraGridColumn_SubParcelas});
            ultraGridGroup_Foto.Key = "Foto";
            ultraGridGroup_Foto.RowLayoutGroupInfo.AllowCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.RowsAndColumns;
            ultraGridGroup_Foto.RowLayoutGroupInfo.AllowLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.RowsAndColumns;
            ultraGridGroup_Foto.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup_Foto.RowLayoutGroupInfo.OriginX = 0;
            ultraGridGroup_Foto.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup_Principal.Key = "Principal";
            ultraGridGroup_Principal.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup_Principal.RowLayoutGroupInfo.OriginX = 2;
            ultraGridGroup_Principal.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup_Datos.Key = "Datos";
            ultraGridGroup_Datos.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup_Datos.RowLayoutGroupInfo.OriginX = 4;
            ultraGridGroup_Datos.RowLayoutGroupInfo.OriginY = 0;
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup_Foto,
            ultraGridGroup_Principal,
            ultraGridGroup_Datos});
            ultraGridBand1.LevelCount = 4;
            appearance19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            appearance19.BackColor2 = System.Drawing.Color.Teal;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance19.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            ultraGridBand1.Override.HeaderAppearance = appearance19;
            appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            appearance22.BackColor2 = System.Drawing.Color.Teal;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance22.ForeColor = System.Drawing.Color.White;
            ultraGridBand1.Override.RowSelectorAppearance = appearance22;
            appearance24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            appearance24.BackColor2 = System.Drawing.Color.Teal;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ultraGridBand1.Override.RowSelectorHeaderAppearance = appearance24;
            ultraGridBand1.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            ultraGridBand1.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            ultraGridBand1.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            ultraGridBand1.Override.CellClickAction = CellClickAction.RowSelect;
            ultraGridBand1.Override.DragDropIndicatorSettings.Color = Color.Blue;
            ultraGridBand1.Override.DragDropIndicatorSettings.ShouldColorizeImage = false;
            ultraGridColumn_Tracks2.Header.VisiblePosition = 0;
            ultraGridColumn_Tracks2.Width = 1955;
            ultraGridColumn_Puntos.Header.VisiblePosition = 1;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn_Tracks2,
            ultraGridColumn_Puntos});
            ultraGridColumn_Num2.Header.VisiblePosition = 0;
            ultraGridColumn_Num2.Width = 1936;
            ultraGridColumn_Lat2.Header.VisiblePosition = 1;
            ultraGridColumn_Lat2.Width = 227;
            ultraGridColumn_Long2.Header.VisiblePosition = 2;
            ultraGridColumn_Long2.Width = 208;
            ultraGridColumn_Elevation2.Header.VisiblePosition = 3;
            ultraGridColumn_Elevation2.Width = 286;
            ultraGridColumn_UTMY2.Header.VisiblePosition = 4;
            ultraGridColumn_UTMY2.Width = 199;
            ultraGridColumn_UTMX2.Header.VisiblePosition = 5;
            ultraGridColumn_UTMX2.Width = 199;
            ultraGridColumn_UTMZ2.Header.VisiblePosition = 6;
            ultraGridColumn_UTMZ2.Width = 199;
            ultraGridColumn_Date2.Header.VisiblePosition = 7;
            ultraGridColumn_Date2.Width = 219;
            ultraGridColumn_Time2.Header.VisiblePosition = 8;
            ultraGridColumn_Time2.Width = 219;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn_Num2,
            ultraGridColumn_Lat2,
            ultraGridColumn_Long2,
            ultraGridColumn_Elevation2,
            ultraGridColumn_UTMY2,
            ultraGridColumn_UTMX2,
            ultraGridColumn_UTMZ2,
            ultraGridColumn_Date2,
            ultraGridColumn_Time2});
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.ultraGrid1.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.ultraGrid1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance16;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(135)))), ((int)(((byte)(214)))));
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(59)))), ((int)(((byte)(150)))));
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.FontData.BoldAsString = "True";
            appearance1.FontData.Name = "Arial";
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.White;
            appearance1.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance1;
            this.ultraGrid1.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SelectorsOnly;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            appearance2.BackColor2 = System.Drawing.Color.Blue;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraGrid1.DisplayLayout.Override.SelectedRowAppearance = appearance2;
            this.ultraGrid1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGrid1.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(2014, 921);
            this.ultraGrid1.TabIndex = 3;
            this.ultraGrid1.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
            this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
            // 
            // TableParcelas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGrid1);
            this.Name = "TableParcelas";
            this.Size = new System.Drawing.Size(2014, 921);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion



        //
        // Definicion de eventos del Grid
        //
        // Inicialización del Grid
        private void ultraGrid1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
        }



        protected override void Dispose (bool disposing)
        {
            if (disposing)
            {
                // The finally block runs base disposal even if disposing the components throws.
                try
                {
                	DisposeComponents ();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
            	// On the finalizer path, managed components are left alone.
            	base.Dispose (false);
			}
		}


    } // end class TableParcelas : System.Windows.Forms.UserControl

} // end namespace
