/*
 * Builds, once per process, a fixed catalogue of SharpMap label and vector styles for feature
 * types whose names start with EGB_, GES_ and BDZ_. It also provides two switch methods that look
 * up a style by the short name of a feature's Type and assign it to a layer. Static field
 * initializers run in declaration order, so bufferValue is already 30 when each label style copies
 * it into its collision buffer. Layers receive references to these shared objects, not copies, so
 * every layer of one type shares the same style, pens, brushes and fonts. SetLabelVisibility
 * toggles Enabled on twelve of those shared label styles, which affects every layer holding them.
 * GetImageFromSVG is independent of the rest and rasterizes an SVG file to a bitmap of a requested
 * height.
 */
using Svg;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace MapRenderer
{
    /// <summary>
    /// Static holder for the shared styles; nothing is created per layer except
    /// LS_PrzewodBenzynowy, whose getter builds a new object on each read.
    /// </summary>
    public static class LayerStyles
    {
        /// <summary>
        /// Padding in pixels added on each axis around a label for collision detection, so 30
        /// becomes SizeF(30, 30). Each static label style reads it once during type initialization,
        /// so changing it later leaves existing styles unchanged. Only the LS_PrzewodBenzynowy
        /// getter, which reads it on every call, picks up a new value.
        /// </summary>
        public static float bufferValue = 30;

        #region LabelStyles
        /// <summary>
        /// Address labels: 14-pixel Arial in gray, matching the gray points of VS_Adres.
        /// GraphicsUnit.Pixel keeps the text size fixed regardless of output DPI.
        /// CollisionDetection with the 30-pixel buffer makes the renderer skip a label whose padded
        /// box overlaps one already placed. IgnoreLength lets the label draw even when it is longer
        /// than the line it sits on. The field is public and not readonly, so it can be replaced,
        /// but layers already given the old instance keep it.
        /// </summary>
        public static SharpMap.Styles.LabelStyle LS_Adres = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
            Font = new Font("Arial", 14, FontStyle.Regular, GraphicsUnit.Pixel),
            CollisionDetection = true,
            CollisionBuffer = new SizeF(bufferValue, bufferValue),
            ForeColor = Color.Gray,
            HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Center,
            VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Top,
            BackColor = null,
            IgnoreLength = true,
        };
        /// <summary>
        /// Sheet labels use the largest size here, 20 pixels. They set no MaxVisible, so they keep
        /// the library default instead of the 500-unit zoom cutoff used by parcel and building
        /// labels.
        /// </summary>
        public static SharpMap.Styles.LabelStyle LS_ArkuszEwidencyjny = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
            Font = new Font("Arial", 20, FontStyle.Regular, GraphicsUnit.Pixel),
            CollisionDetection = true,
            CollisionBuffer = new SizeF(bufferValue, bufferValue),
            ForeColor = Color.Black,
            HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Center,
            VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Top,
            BackColor = null,
            IgnoreLength = true,
        };
        /// <summary>
        /// Parcel labels are green, matching the green outline of VS_DzialkaEwidencyjna. MaxVisible
        /// = 500 hides them once the map zoom, the visible width in world units, exceeds 500. For
        /// example, a view 400 units wide shows them and a view 800 units wide does not.
        /// </summary>
        public static SharpMap.Styles.LabelStyle LS_DzialkaEwidencyjna = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
            Font = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel),
            CollisionDetection = true,
            CollisionBuffer = new SizeF(bufferValue, bufferValue),
            ForeColor = Color.Green,
            HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Center,
            VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Top,
            BackColor = null,
            MaxVisible = 500,
            IgnoreLength = true,
        };
        /// <summary>
        /// Building labels: 12-pixel black text, hidden above a zoom of 500 world units like the
        /// other detailed cadastral labels.
        /// </summary>
        public static SharpMap.Styles.LabelStyle LS_Budynek = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
            Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel),
            CollisionDetection = true,
            CollisionBuffer = new SizeF(bufferValue, bufferValue),
            ForeColor = Color.Black,
            HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Center,
            VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Top,
            BackColor = null,
            MaxVisible = 500,
            IgnoreLength = true,
        };
        /// <summary>
        /// Building-block labels. SetLabelStyle also assigns this same instance to
        /// EGB_ObiektTrwaleZwiazanyZBudynkiem layers, so any change made here shows on both layer
        /// types.
        /// </summary>
        public static SharpMap.Styles.LabelStyle LS_BlokBudynku = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
            Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel),
            CollisionDetection = true,
            CollisionBuffer = new SizeF(bufferValue, bufferValue),
            ForeColor = Color.Black,
            HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Center,
            VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Top,
            BackColor = null,
            MaxVisible = 500,
            IgnoreLength = true,
        };
        /// <summary>
        /// Same settings as LS_BlokBudynku. SetLabelStyle hands layers of this type LS_BlokBudynku
        /// instead, so editing this instance does not change them. SetLabelVisibility still toggles
        /// its Enabled flag.
        /// </summary>
        public static SharpMap.Styles.LabelStyle LS_ObiektTrwaleZwiazanyZBudynkiem = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
            Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel),
            CollisionDetection = true,
            CollisionBuffer = new SizeF(bufferValue, bufferValue),
            ForeColor = Color.Black,
            HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Center,
            VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Top,
            BackColor = null,
            MaxVisible = 500,
            IgnoreLength = true,
        };
        /// <summary>
        /// The only label style anchored with VerticalAlignment.Bottom. All others here use Top, so
        /// these labels sit on the other side of their anchor point.
        /// </summary>
        public static SharpMap.Styles.LabelStyle LS_JednostkaEwidencyjna = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
            Font = new Font("Arial", 20, FontStyle.Regular, GraphicsUnit.Pixel),
            CollisionDetection = true,
            CollisionBuffer = new SizeF(bufferValue, bufferValue),
            ForeColor = Color.Black,
            HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Center,
            VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Bottom,
            BackColor = null,
            IgnoreLength = true,
        };
        /// <summary>
        /// GreenYellow matches the dashed outline of VS_KonturKlasyfikacyjny. Left alignment here
        /// and Right alignment in LS_KonturUzytkuGruntowego align the two contour labels
        /// differently when their anchor points coincide.
        /// </summary>
        public static SharpMap.Styles.LabelStyle LS_KonturKlasyfikacyjny = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
            Font = new Font("Arial", 14, FontStyle.Regular, GraphicsUnit.Pixel),
            CollisionDetection = true,
            CollisionBuffer = new SizeF(bufferValue, bufferValue),
            ForeColor = Color.GreenYellow,
            HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Left,
            VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Top,
            BackColor = null,
            MaxVisible = 500,
            IgnoreLength = true,
        };
        /// <summary>
        /// LightGreen matches VS_KonturUzytkuGruntowego. Right alignment is the counterpart of the
        /// Left alignment used for classification contour labels.
        /// </summary>
        public static SharpMap.Styles.LabelStyle LS_KonturUzytkuGruntowego = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
            Font = new Font("Arial", 14, FontStyle.Regular, GraphicsUnit.Pixel),
            CollisionDetection = true,
            CollisionBuffer = new SizeF(bufferValue, bufferValue),
            ForeColor = Color.LightGreen,
            HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Right,
            VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Top,
            BackColor = null,
            MaxVisible = 500,
            IgnoreLength = true,
        };
        /// <summary>
        /// 20-pixel black labels with no zoom cutoff, the same as the sheet labels.
        /// </summary>
        public static SharpMap.Styles.LabelStyle LS_ObrebEwidencyjny = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
            Font = new Font("Arial", 20, FontStyle.Regular, GraphicsUnit.Pixel),
            CollisionDetection = true,
            CollisionBuffer = new SizeF(bufferValue, bufferValue),
            ForeColor = Color.Black,
            HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Center,
            VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Top,
            BackColor = null,
            IgnoreLength = true,
        };
        /// <summary>
        /// Boundary-point labels have the lowest cutoff, MaxVisible = 300. They appear only after
        /// zooming in further than for parcels. For example, a 400-unit view shows parcel labels
        /// but not these.
        /// </summary>
        public static SharpMap.Styles.LabelStyle LS_PunktGraniczny = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
            Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel),
            CollisionDetection = true,
            CollisionBuffer = new SizeF(bufferValue, bufferValue),
            ForeColor = Color.DarkGreen,
            HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Center,
            VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Top,
            BackColor = null,
            MaxVisible = 300,
            IgnoreLength = true,
        };

        /// <summary>
        /// Exposed as a property, not a field: every read returns a new LabelStyle with a new Font.
        /// SetLabelStyle gives each GES_PrzewodBenzynowy layer its own instance, SetLabelVisibility
        /// cannot reach these instances, and each one reads the current bufferValue.
        /// </summary>
        public static SharpMap.Styles.LabelStyle LS_PrzewodBenzynowy
        {
            get
            {
                // Unlike the EGB styles, this and all GES label styles set no IgnoreLength. Text
                // longer than its line is left to the library default.
                var ls = new SharpMap.Styles.LabelStyle
                {
                    Enabled = true,
                    Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel),
                    CollisionDetection = true,
                    CollisionBuffer = new SizeF(bufferValue, bufferValue),
                    ForeColor = Color.FromArgb(0, 0, 0),
                    HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Center,
                    VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Top,
                    BackColor = null,
                    MaxVisible = 500,
                };
                // Ownership of the new style and its Font passes to the caller, normally the layer
                // that receives it.
                return ls;
            }
        }
        /// <summary>
        /// readonly stops the field from being reassigned, but properties such as Enabled can still
        /// be changed, and the change affects every layer holding it. The (210, 0, 210) text color
        /// matches the line, outline and point color of VS_PrzewodCieplowniczy.
        /// </summary>
        public static readonly SharpMap.Styles.LabelStyle LS_PrzewodCieplowniczy = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
            Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel),
            CollisionDetection = true,
            CollisionBuffer = new SizeF(bufferValue, bufferValue),
            ForeColor = Color.FromArgb(210, 0, 210),
            HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Center,
            VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Top,
            BackColor = null,
            MaxVisible = 500
        };
        /// <summary>
        /// The (255, 0, 0) text color matches VS_PrzewodElektroenergetyczny. The label is hidden
        /// above a zoom of 500 world units.
        /// </summary>
        public static readonly SharpMap.Styles.LabelStyle LS_PrzewodElektroenergetyczny = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
            Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel),
            CollisionDetection = true,
            CollisionBuffer = new SizeF(bufferValue, bufferValue),
            ForeColor = Color.FromArgb(255, 0, 0),
            HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Center,
            VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Top,
            BackColor = null,
            MaxVisible = 500
        };
        /// <summary>
        /// The (191, 191, 0) text color matches the pens and brush of VS_PrzewodGazowy.
        /// </summary>
        public static readonly SharpMap.Styles.LabelStyle LS_PrzewodGazowy = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
            Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel),
            CollisionDetection = true,
            CollisionBuffer = new SizeF(bufferValue, bufferValue),
            ForeColor = Color.FromArgb(191, 191, 0),
            HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Center,
            VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Top,
            BackColor = null,
            MaxVisible = 500
        };
        /// <summary>
        /// Color.FromArgb(0, 0, 0) is opaque black, the same color as the black pens of
        /// VS_PrzewodInny.
        /// </summary>
        public static readonly SharpMap.Styles.LabelStyle LS_PrzewodInny = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
            Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel),
            CollisionDetection = true,
            CollisionBuffer = new SizeF(bufferValue, bufferValue),
            ForeColor = Color.FromArgb(0, 0, 0),
            HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Center,
            VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Top,
            BackColor = null,
            MaxVisible = 500
        };
        /// <summary>
        /// The (128, 51, 0) text color matches VS_PrzewodKanalizacyjny.
        /// </summary>
        public static readonly SharpMap.Styles.LabelStyle LS_PrzewodKanalizacyjny = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
            Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel),
            CollisionDetection = true,
            CollisionBuffer = new SizeF(bufferValue, bufferValue),
            ForeColor = Color.FromArgb(128, 51, 0),
            HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Center,
            VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Top,
            BackColor = null,
            MaxVisible = 500
        };
        /// <summary>
        /// Black text, matching the black pens of VS_PrzewodNaftowy. It is the same as
        /// LS_PrzewodInny but a separate instance, so the two can be changed independently.
        /// </summary>
        public static readonly SharpMap.Styles.LabelStyle LS_PrzewodNaftowy = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
            Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel),
            CollisionDetection = true,
            CollisionBuffer = new SizeF(bufferValue, bufferValue),
            ForeColor = Color.FromArgb(0, 0, 0),
            HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Center,
            VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Top,
            BackColor = null,
            MaxVisible = 500
        };
        /// <summary>
        /// Black text matching VS_PrzewodNiezidentyfikowany. It is a separate instance from the
        /// other black GES label styles.
        /// </summary>
        public static readonly SharpMap.Styles.LabelStyle LS_PrzewodNiezidentyfikowany = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
            Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel),
            CollisionDetection = true,
            CollisionBuffer = new SizeF(bufferValue, bufferValue),
            ForeColor = Color.FromArgb(0, 0, 0),
            HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Center,
            VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Top,
            BackColor = null,
            MaxVisible = 500
        };
        /// <summary>
        /// The (255, 145, 0) text color matches VS_PrzewodTelekomunikacyjny.
        /// </summary>
        public static readonly SharpMap.Styles.LabelStyle LS_PrzewodTelekomunikacyjny = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
            Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel),
            CollisionDetection = true,
            CollisionBuffer = new SizeF(bufferValue, bufferValue),
            ForeColor = Color.FromArgb(255, 145, 0),
            HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Center,
            VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Top,
            BackColor = null,
            MaxVisible = 500
        };
        /// <summary>
        /// The (0, 0, 255) text color matches VS_PrzewodWodociagowy.
        /// </summary>
        public static readonly SharpMap.Styles.LabelStyle LS_PrzewodWodociagowy = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
            Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel),
            CollisionDetection = true,
            CollisionBuffer = new SizeF(bufferValue, bufferValue),
            ForeColor = Color.FromArgb(0, 0, 255),
            HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Center,
            VerticalAlignment = SharpMap.Styles.LabelStyle.VerticalAlignmentEnum.Top,
            BackColor = null,
            MaxVisible = 500
        };
        /// <summary>
        /// Fallback label style that SetLabelStyle assigns for unmatched or null types. It starts
        /// disabled, but SetLabelVisibility(true) turns it on. Because it sets no font or color,
        /// those then come from LabelStyle defaults.
        /// </summary>
        public static SharpMap.Styles.LabelStyle LS_Wyroznienie = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// The private BDZ label styles below are reachable only through SetLabelStyle.
        /// SetLabelVisibility does not list them, so disabled ones stay hidden even after
        /// SetLabelVisibility(true).
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_BudowlaHydrotechniczna = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Layers of type BDZ_BudowlaInzynierska get no labels.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_BudowlaInzynierska = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Sports-structure layers get no labels.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_BudowlaSportowa = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned for BDZ_BudowlaZiemna.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_BudowlaZiemna = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned for the type named BDZ_InnaBudowla; the field name reverses the word
        /// order.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_BudowlaInna = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned for BDZ_UmocnienieDrogoweKolejoweLubWodne.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_UmocnienieDrogowe = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned for BDZ_UrzadzenieTransportowe.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_UrzadzenieTransportowe = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned for BDZ_WysokaBudowlaTechniczna.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_WysokaBudowla = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned for BDZ_ZbiornikTechniczny.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_ZbiornikTechniczny = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned for the type named BDZ_Mokradlo.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_Mokrado = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned for BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_ObiektOrientacyjny = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned for BDZ_ObiektPrzyrodniczy.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_ObiektPrzyrodniczy = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned for BDZ_Szuwary.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_Szuwary = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned for BDZ_CiagRuchuPieszegoIRowerowego.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_CiagPieszy = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned for BDZ_Jezdnia.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_Jezdnia = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned for BDZ_Kraweznik.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_Kraweznik = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned for BDZ_ObiektZwiazanyZKomunikacja.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_ObiektKomunikacyjny = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned for BDZ_Plac.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_Plac = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned for BDZ_Przeprawa.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_Przeprawa = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned for BDZ_Tor.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_Tor = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// The only BDZ label style that is enabled. It sets nothing else, so font, color,
        /// alignment and collision handling all come from LabelStyle defaults, not from the
        /// explicit settings used by the EGB labels.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_Ulica = new SharpMap.Styles.LabelStyle
        {
            Enabled = true,
        };
        /// <summary>
        /// Disabled. Assigned for BDZ_Cmentarz.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_Cmentarz = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned for BDZ_Row.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_Row = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned for BDZ_TerenLesnyZadrzewionyLubZakrzewiony.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_TerenLesny = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned for BDZ_TerenUprawTrwalychITrawnik.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_Trawnik = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        /// <summary>
        /// Disabled. Assigned both for BDZ_WodaPowierzchniowa and for no type of its own name.
        /// </summary>
        private static readonly SharpMap.Styles.LabelStyle LS_TerenyPodmokle = new SharpMap.Styles.LabelStyle
        {
            Enabled = false,
        };
        #endregion

        #region VectorLayerStyles
        /// <summary>
        /// Address points are drawn as 3-pixel gray dots. No outline or line pen is set because
        /// only PointSize and PointColor are given.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_Adres = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            PointSize = 3,
            PointColor = new SolidBrush(Color.Gray),
        };
        /// <summary>
        /// Sheet boundaries use a 3-pixel black pen with no fill. GDI+ scales dash lengths by pen
        /// width, so { 8, 8 } at width 3 gives 24-pixel dashes and 24-pixel gaps.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_ArkuszEwidencyjny = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Black) { Width = 3, DashPattern = new float[] { 8, 8 } },
        };
        /// <summary>
        /// Parcels are drawn as a plain 1-pixel green outline. Fill = null leaves the inside
        /// transparent, so lower layers show through.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_DzialkaEwidencyjna = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Green) { Width = 1 },
        };
        /// <summary>
        /// Buildings use a 3-pixel solid black outline, heavier than the 1-pixel outline of
        /// building blocks, so the two can be told apart when drawn together.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_Budynek = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Black) { Width = 3 },
        };
        /// <summary>
        /// Building blocks use a thin solid black outline with no fill.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_BlokBudynku = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Black) { Width = 1 },
        };
        /// <summary>
        /// Same thin black outline as VS_BlokBudynku, but a separate instance so the two can be
        /// restyled independently.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_ObiektTrwaleZwiazanyZBudynkiem = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Black) { Width = 1 },
        };
        /// <summary>
        /// Dashes scale with the pen width of 3, so { 16, 16 } gives 48-pixel dashes and gaps. That
        /// is double the sheet boundary's 24 pixels, which keeps the two boundaries distinguishable
        /// at the same line weight.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_JednostkaEwidencyjna = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Black) { Width = 3, DashPattern = new float[] { 16, 16 } },
        };
        /// <summary>
        /// A 1-pixel GreenYellow dashed outline. At width 1, { 8, 8 } gives 8-pixel dashes and
        /// gaps.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_KonturKlasyfikacyjny = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.GreenYellow) { Width = 1, DashPattern = new float[] { 8, 8 } },
        };
        /// <summary>
        /// A 1-pixel LightGreen outline with shorter 5-pixel dashes than the classification
        /// contour, so overlapping contours stay distinguishable.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_KonturUzytkuGruntowego = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.LightGreen) { Width = 1, DashPattern = new float[] { 5, 5 } },
        };
        /// <summary>
        /// A 1-pixel black outline with 12-pixel dashes and gaps, compared with 48-pixel dashes for
        /// VS_JednostkaEwidencyjna and 24-pixel dashes for VS_ArkuszEwidencyjny.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_ObrebEwidencyjny = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Black) { Width = 1, DashPattern = new float[] { 12, 12 } },
        };
        /// <summary>
        /// Boundary points are drawn as 3-pixel DarkGreen dots, the same color as their labels.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_PunktGraniczny = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            PointSize = 3,
            PointColor = new SolidBrush(Color.DarkGreen),
        };
        /// <summary>
        /// The GES vector styles set Line, Outline and PointColor to one color. A pipe drawn as a
        /// line, a polygon or a point renders the same, and 2-pixel points mark single vertices.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_PrzewodBenzynowy = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            PointSize = 2,
            Fill = null,
            Line = new Pen(Color.Black) { Width = 1 },
            PointColor = new SolidBrush(Color.Black),
            Outline = new Pen(Color.Black) { Width = 1 }
        };
        /// <summary>
        /// Black, identical in settings to VS_PrzewodBenzynowy but with its own pens and brush.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_PrzewodNaftowy = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            PointSize = 2,
            Fill = null,
            Line = new Pen(Color.Black) { Width = 1 },
            PointColor = new SolidBrush(Color.Black),
            Outline = new Pen(Color.Black) { Width = 1 }
        };
        /// <summary>
        /// Black line, outline and points, like the other styles for unnamed pipe kinds.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_PrzewodNiezidentyfikowany = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            PointSize = 2,
            Fill = null,
            Line = new Pen(Color.Black) { Width = 1 },
            PointColor = new SolidBrush(Color.Black),
            Outline = new Pen(Color.Black) { Width = 1 }
        };
        /// <summary>
        /// Black line, outline and points, a separate instance from the other black GES styles.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_PrzewodInny = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            PointSize = 2,
            Fill = null,
            Line = new Pen(Color.Black) { Width = 1 },
            PointColor = new SolidBrush(Color.Black),
            Outline = new Pen(Color.Black) { Width = 1 }
        };
        /// <summary>
        /// All three drawing parts use (210, 0, 210), the same color as LS_PrzewodCieplowniczy
        /// text.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_PrzewodCieplowniczy = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            PointSize = 2,
            Fill = null,
            Line = new Pen(Color.FromArgb(210, 0, 210)) { Width = 1 },
            PointColor = new SolidBrush(Color.FromArgb(210, 0, 210)),
            Outline = new Pen(Color.FromArgb(210, 0, 210)) { Width = 1 }
        };
        /// <summary>
        /// All three drawing parts use (255, 0, 0), matching LS_PrzewodElektroenergetyczny.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_PrzewodElektroenergetyczny = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            PointSize = 2,
            Fill = null,
            Line = new Pen(Color.FromArgb(255, 0, 0)) { Width = 1 },
            PointColor = new SolidBrush(Color.FromArgb(255, 0, 0)),
            Outline = new Pen(Color.FromArgb(255, 0, 0)) { Width = 1 }
        };
        /// <summary>
        /// All three drawing parts use (191, 191, 0), matching LS_PrzewodGazowy.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_PrzewodGazowy = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            PointSize = 2,
            Fill = null,
            Line = new Pen(Color.FromArgb(191, 191, 0)) { Width = 1 },
            PointColor = new SolidBrush(Color.FromArgb(191, 191, 0)),
            Outline = new Pen(Color.FromArgb(191, 191, 0)) { Width = 1 }
        };
        /// <summary>
        /// All three drawing parts use (128, 51, 0), matching LS_PrzewodKanalizacyjny.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_PrzewodKanalizacyjny = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            PointSize = 2,
            Fill = null,
            Line = new Pen(Color.FromArgb(128, 51, 0)) { Width = 1 },
            PointColor = new SolidBrush(Color.FromArgb(128, 51, 0)),
            Outline = new Pen(Color.FromArgb(128, 51, 0)) { Width = 1 }
        };
        /// <summary>
        /// All three drawing parts use (255, 145, 0), matching LS_PrzewodTelekomunikacyjny.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_PrzewodTelekomunikacyjny = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            PointSize = 2,
            Fill = null,
            Line = new Pen(Color.FromArgb(255, 145, 0)) { Width = 1 },
            PointColor = new SolidBrush(Color.FromArgb(255, 145, 0)),
            Outline = new Pen(Color.FromArgb(255, 145, 0)) { Width = 1 }
        };
        /// <summary>
        /// All three drawing parts use (0, 0, 255), matching LS_PrzewodWodociagowy.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_PrzewodWodociagowy = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            PointSize = 2,
            Fill = null,
            Line = new Pen(Color.FromArgb(0, 0, 255)) { Width = 1 },
            PointColor = new SolidBrush(Color.FromArgb(0, 0, 255)),
            Outline = new Pen(Color.FromArgb(0, 0, 255)) { Width = 1 }
        };
        /// <summary>
        /// Fallback style that SetVectorStyle assigns for unmatched or null types. Yellow 10-pixel
        /// points and a 5-pixel outline make such layers stand out. The Line pen keeps the default
        /// width because only the color is given.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_Wyroznienie = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            PointSize = 10,
            EnableOutline = true,
            PointColor = new SolidBrush(Color.Yellow),
            Fill = null,
            Outline = new Pen(Color.Yellow) { Width = 5 },
            Line = new Pen(Color.Yellow)
        };
        /// <summary>
        /// Same shape as VS_Wyroznienie but in OrangeRed. SetVectorStyle never assigns it; callers
        /// must set it on a layer themselves.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_Blad = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            PointSize = 10,
            EnableOutline = true,
            PointColor = new SolidBrush(Color.OrangeRed),
            Fill = null,
            Outline = new Pen(Color.OrangeRed) { Width = 5 },
            Line = new Pen(Color.OrangeRed)
        };
        /// <summary>
        /// The common BDZ style: 1-pixel black line and outline, no fill, and 4-pixel black points.
        /// It is assigned for the type named BDZ_InnaBudowla.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_BudowlaInna = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Black) { Width = 1 },
            Line = new Pen(Color.Black) { Width = 1 },
            PointColor = new SolidBrush(Color.Black),
            PointSize = 4
        };
        /// <summary>
        /// Same black 1-pixel style as VS_BudowlaInna, kept as its own instance.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_ZbiornikTechniczny = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Black) { Width = 1 },
            Line = new Pen(Color.Black) { Width = 1 },
            PointColor = new SolidBrush(Color.Black),
            PointSize = 4
        };
        /// <summary>
        /// Same black 1-pixel style, assigned for BDZ_WysokaBudowlaTechniczna.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_WysokaBudowla = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Black) { Width = 1 },
            Line = new Pen(Color.Black) { Width = 1 },
            PointColor = new SolidBrush(Color.Black),
            PointSize = 4
        };
        /// <summary>
        /// Same black 1-pixel style, assigned for BDZ_BudowlaHydrotechniczna.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_BudowlaHydrotechniczna = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Black) { Width = 1 },
            Line = new Pen(Color.Black) { Width = 1 },
            PointColor = new SolidBrush(Color.Black),
            PointSize = 4
        };
        /// <summary>
        /// Same black 1-pixel style, assigned for BDZ_BudowlaInzynierska.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_BudowlaInzynierska = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Black) { Width = 1 },
            Line = new Pen(Color.Black) { Width = 1 },
            PointColor = new SolidBrush(Color.Black),
            PointSize = 4
        };
        /// <summary>
        /// Same black 1-pixel style, assigned for BDZ_UmocnienieDrogoweKolejoweLubWodne.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_UmocnienieDrogowe = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Black) { Width = 1 },
            Line = new Pen(Color.Black) { Width = 1 },
            PointColor = new SolidBrush(Color.Black),
            PointSize = 4
        };
        /// <summary>
        /// Same black 1-pixel style, assigned for BDZ_UrzadzenieTransportowe.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_UrzadzenieTransportowe = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Black) { Width = 1 },
            Line = new Pen(Color.Black) { Width = 1 },
            PointColor = new SolidBrush(Color.Black),
            PointSize = 4
        };
        /// <summary>
        /// The black template recolored to Brown for line, outline and points.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_BudowlaZiemna = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Brown) { Width = 1 },
            Line = new Pen(Color.Brown) { Width = 1 },
            PointColor = new SolidBrush(Color.Brown),
            PointSize = 4
        };
        /// <summary>
        /// A dashed black outline with 8-pixel dashes and gaps at width 1. No Line pen is set, so
        /// line geometries of this type use the VectorStyle default pen, not this dash.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_BudowlaSportowa = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Black) { DashPattern = new float[] { 8, 8 }, Width = 1 },
            PointColor = new SolidBrush(Color.Black),
            PointSize = 4
        };
        /// <summary>
        /// Same black 1-pixel template, assigned for BDZ_Kraweznik.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_Kraweznik = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Black) { Width = 1 },
            Line = new Pen(Color.Black) { Width = 1 },
            PointColor = new SolidBrush(Color.Black),
            PointSize = 4
        };
        /// <summary>
        /// Same black 1-pixel template, assigned for BDZ_Tor.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_Tor = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Black) { Width = 1 },
            Line = new Pen(Color.Black) { Width = 1 },
            PointColor = new SolidBrush(Color.Black),
            PointSize = 4
        };
        /// <summary>
        /// The template recolored to SeaGreen for all three parts.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_ObiektPrzyrodniczy = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.SeaGreen) { Width = 1 },
            Line = new Pen(Color.SeaGreen) { Width = 1 },
            PointColor = new SolidBrush(Color.SeaGreen),
            PointSize = 4
        };
        /// <summary>
        /// A gray template: solid gray polygon outline, but lines dashed 8 pixels on and off.
        /// Points stay black, so vertex markers contrast with the gray strokes.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_ObiektOrientacyjny = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Gray) { Width = 1 },
            Line = new Pen(Color.Gray) { Width = 1, DashPattern = new float[] { 8, 8 } },
            PointColor = new SolidBrush(Color.Black),
            PointSize = 4
        };
        /// <summary>
        /// Same gray template as VS_ObiektOrientacyjny, with its own pens.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_Przeprawa = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Gray) { Width = 1 },
            Line = new Pen(Color.Gray) { Width = 1, DashPattern = new float[] { 8, 8 } },
            PointColor = new SolidBrush(Color.Black),
            PointSize = 4
        };
        /// <summary>
        /// Same gray dashed-line template, assigned for BDZ_ObiektZwiazanyZKomunikacja.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_ObiektKomunikacyjny = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Gray) { Width = 1 },
            Line = new Pen(Color.Gray) { Width = 1, DashPattern = new float[] { 8, 8 } },
            PointColor = new SolidBrush(Color.Black),
            PointSize = 4
        };
        /// <summary>
        /// Same gray dashed-line template, assigned for BDZ_Plac.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_Plac = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Gray) { Width = 1 },
            Line = new Pen(Color.Gray) { Width = 1, DashPattern = new float[] { 8, 8 } },
            PointColor = new SolidBrush(Color.Black),
            PointSize = 4
        };
        /// <summary>
        /// Same gray dashed-line template, assigned for BDZ_CiagRuchuPieszegoIRowerowego.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_CiagPieszy = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Gray) { Width = 1 },
            Line = new Pen(Color.Gray) { Width = 1, DashPattern = new float[] { 8, 8 } },
            PointColor = new SolidBrush(Color.Black),
            PointSize = 4
        };
        /// <summary>
        /// Same gray dashed-line template, assigned for BDZ_Jezdnia.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_Jezdnia = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Gray) { Width = 1 },
            Line = new Pen(Color.Gray) { Width = 1, DashPattern = new float[] { 8, 8 } },
            PointColor = new SolidBrush(Color.Black),
            PointSize = 4
        };
        /// <summary>
        /// Same gray dashed-line template, assigned for BDZ_Row.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_Row = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Gray) { Width = 1 },
            Line = new Pen(Color.Gray) { Width = 1, DashPattern = new float[] { 8, 8 } },
            PointColor = new SolidBrush(Color.Black),
            PointSize = 4
        };
        /// <summary>
        /// Same gray dashed-line template, assigned for BDZ_Cmentarz.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_Cmentarz = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Gray) { Width = 1 },
            Line = new Pen(Color.Gray) { Width = 1, DashPattern = new float[] { 8, 8 } },
            PointColor = new SolidBrush(Color.Black),
            PointSize = 4
        };
        /// <summary>
        /// Same gray dashed-line template, assigned for BDZ_Ulica, whose enabled label style
        /// LS_Ulica is the only BDZ one that draws text.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_Ulica = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Fill = null,
            Outline = new Pen(Color.Gray) { Width = 1 },
            Line = new Pen(Color.Gray) { Width = 1, DashPattern = new float[] { 8, 8 } },
            PointColor = new SolidBrush(Color.Black),
            PointSize = 4
        };
        /// <summary>
        /// The first style here with a fill. The two-argument HatchBrush draws Teal wave lines over
        /// a black background, so the fill is opaque and hides layers beneath. It is assigned for
        /// BDZ_WodaPowierzchniowa.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_TerenyPodmokle = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Outline = new Pen(Color.Teal) { Width = 1 },
            Fill = new HatchBrush(HatchStyle.Wave, Color.Teal),
            PointColor = new SolidBrush(Color.Teal),
            PointSize = 2
        };
        /// <summary>
        /// An opaque wave hatch in SeaGreen on the black default hatch background, with a matching
        /// 1-pixel outline and 2-pixel points.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_Szuwary = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Outline = new Pen(Color.SeaGreen) { Width = 1 },
            Fill = new HatchBrush(HatchStyle.Wave, Color.SeaGreen),
            PointColor = new SolidBrush(Color.SeaGreen),
            PointSize = 2
        };
        /// <summary>
        /// An opaque wave hatch in DarkOliveGreen. Assigned for the type named BDZ_Mokradlo.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_Mokrado = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Outline = new Pen(Color.DarkOliveGreen) { Width = 1 },
            Fill = new HatchBrush(HatchStyle.Wave, Color.DarkOliveGreen),
            PointColor = new SolidBrush(Color.DarkOliveGreen),
            PointSize = 2
        };
        /// <summary>
        /// A Lime DiagonalCross hatch on black, with the same outline color as VS_Trawnik. The
        /// hatch pattern is what separates the two.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_TerenLesny = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Outline = new Pen(Color.Lime) { Width = 1 },
            Fill = new HatchBrush(HatchStyle.DiagonalCross, Color.Lime),
            PointColor = new SolidBrush(Color.Lime),
            PointSize = 2
        };
        /// <summary>
        /// A Lime Percent50 hatch, a checkerboard with every other pixel Lime and the rest black.
        /// It shares the outline and point color of VS_TerenLesny.
        /// </summary>
        public static readonly SharpMap.Styles.VectorStyle VS_Trawnik = new SharpMap.Styles.VectorStyle
        {
            Enabled = true,
            EnableOutline = true,
            Outline = new Pen(Color.Lime) { Width = 1 },
            Fill = new HatchBrush(HatchStyle.Percent50, Color.Lime),
            PointColor = new SolidBrush(Color.Lime),
            PointSize = 2
        };
        #endregion

        /// <summary>
        /// Loads the SVG file at svgFilepath and rasterizes it to a new Bitmap that is height
        /// pixels tall. The caller owns the Bitmap and is responsible for disposing it.
        /// </summary>
        public static System.Drawing.Bitmap GetImageFromSVG(string svgFilepath, int height)
        {
            SvgDocument svgDocument = SvgDocument.Open(svgFilepath);
            // Passing 0 as the raster width lets the Svg library derive the width from the
            // requested height and the document's aspect ratio.
            System.Drawing.Bitmap bitmap = svgDocument.Draw(0, height);
            return bitmap;
        }

        /// <summary>
        /// Assigns one of the shared VectorStyle instances to vl, chosen by the last dot-separated
        /// segment of type's name. The layer gets a reference, so later changes to that static
        /// style alter every layer using it.
        /// </summary>
        public static void SetVectorStyle(SharpMap.Layers.VectorLayer vl, Type type)
        {
            // A null type becomes the empty string, which matches no case and falls to the default
            // highlight style. Type.Name carries no namespace, so the split normally returns the
            // whole name.
            string typeName = (type == null) ? "" : type.Name.Split('.').Last();

            // Matching is exact and case-sensitive. A name such as egb_Adres, or any added prefix,
            // lands in the default case.
            switch (typeName)
            {
                // Types with the EGB_ prefix map one-to-one onto VS_ fields with the same suffix.
                case "EGB_Adres":
                    vl.Style = VS_Adres;
                    break;
                case "EGB_ArkuszEwidencyjny":
                    vl.Style = VS_ArkuszEwidencyjny;
                    break;
                case "EGB_DzialkaEwidencyjna":
                    vl.Style = VS_DzialkaEwidencyjna;
                    break;
                case "EGB_Budynek":
                    vl.Style = VS_Budynek;
                    break;
                case "EGB_BlokBudynku":
                    vl.Style = VS_BlokBudynku;
                    break;
                case "EGB_ObiektTrwaleZwiazanyZBudynkiem":
                    vl.Style = VS_ObiektTrwaleZwiazanyZBudynkiem;
                    break;
                case "EGB_JednostkaEwidencyjna":
                    vl.Style = VS_JednostkaEwidencyjna;
                    break;
                case "EGB_KonturKlasyfikacyjny":
                    vl.Style = VS_KonturKlasyfikacyjny;
                    break;
                case "EGB_KonturUzytkuGruntowego":
                    vl.Style = VS_KonturUzytkuGruntowego;
                    break;
                case "EGB_ObrebEwidencyjny":
                    vl.Style = VS_ObrebEwidencyjny;
                    break;
                case "EGB_PunktGraniczny":
                    vl.Style = VS_PunktGraniczny;
                    break;


                // Each GES_ type gets its own colored style, kept in the same color as its LS_
                // label style.
                case "GES_PrzewodBenzynowy":
                    vl.Style = VS_PrzewodBenzynowy;
                    break;
                case "GES_PrzewodCieplowniczy":
                    vl.Style = VS_PrzewodCieplowniczy;
                    break;
                case "GES_PrzewodElektroenergetyczny":
                    vl.Style = VS_PrzewodElektroenergetyczny;
                    break;
                case "GES_PrzewodGazowy":
                    vl.Style = VS_PrzewodGazowy;
                    break;
                case "GES_PrzewodInny":
                    vl.Style = VS_PrzewodInny;
                    break;
                case "GES_PrzewodKanalizacyjny":
                    vl.Style = VS_PrzewodKanalizacyjny;
                    break;
                case "GES_PrzewodNaftowy":
                    vl.Style = VS_PrzewodNaftowy;
                    break;
                case "GES_PrzewodNiezidentyfikowany":
                    vl.Style = VS_PrzewodNiezidentyfikowany;
                    break;
                case "GES_PrzewodTelekomunikacyjny":
                    vl.Style = VS_PrzewodTelekomunikacyjny;
                    break;
                case "GES_PrzewodWodociagowy":
                    vl.Style = VS_PrzewodWodociagowy;
                    break;

                // BDZ_ type names do not always match field names. Several, such as
                // BDZ_InnaBudowla and BDZ_UmocnienieDrogoweKolejoweLubWodne, map to shorter or
                // reordered field names.
                case "BDZ_BudowlaHydrotechniczna":
                    vl.Style = VS_BudowlaHydrotechniczna;
                    break;
                case "BDZ_BudowlaInzynierska":
                    vl.Style = VS_BudowlaInzynierska;
                    break;
                case "BDZ_BudowlaSportowa":
                    vl.Style = VS_BudowlaSportowa;
                    break;
                case "BDZ_BudowlaZiemna":
                    vl.Style = VS_BudowlaZiemna;
                    break;
                case "BDZ_InnaBudowla":
                    vl.Style = VS_BudowlaInna;
                    break;
                case "BDZ_UmocnienieDrogoweKolejoweLubWodne":
                    vl.Style = VS_UmocnienieDrogowe;
                    break;
                case "BDZ_UrzadzenieTransportowe":
                    vl.Style = VS_UrzadzenieTransportowe;
                    break;
                case "BDZ_WysokaBudowlaTechniczna":
                    vl.Style = VS_WysokaBudowla;
                    break;
                case "BDZ_ZbiornikTechniczny":
                    vl.Style = VS_ZbiornikTechniczny;
                    break;
                case "BDZ_Mokradlo":
                    vl.Style = VS_Mokrado;
                    break;
                case "BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie":
                    vl.Style = VS_ObiektOrientacyjny;
                    break;
                case "BDZ_ObiektPrzyrodniczy":
                    vl.Style = VS_ObiektPrzyrodniczy;
                    break;
                case "BDZ_Szuwary":
                    vl.Style = VS_Szuwary;
                    break;
                case "BDZ_CiagRuchuPieszegoIRowerowego":
                    vl.Style = VS_CiagPieszy;
                    break;
                case "BDZ_Jezdnia":
                    vl.Style = VS_Jezdnia;
                    break;
                case "BDZ_Kraweznik":
                    vl.Style = VS_Kraweznik;
                    break;
                case "BDZ_ObiektZwiazanyZKomunikacja":
                    vl.Style = VS_ObiektKomunikacyjny;
                    break;
                case "BDZ_Plac":
                    vl.Style = VS_Plac;
                    break;
                case "BDZ_Przeprawa":
                    vl.Style = VS_Przeprawa;
                    break;
                case "BDZ_Tor":
                    vl.Style = VS_Tor;
                    break;
                case "BDZ_Ulica":
                    vl.Style = VS_Ulica;
                    break;
                case "BDZ_Cmentarz":
                    vl.Style = VS_Cmentarz;
                    break;
                case "BDZ_Row":
                    vl.Style = VS_Row;
                    break;
                case "BDZ_TerenLesnyZadrzewionyLubZakrzewiony":
                    vl.Style = VS_TerenLesny;
                    break;
                case "BDZ_TerenUprawTrwalychITrawnik":
                    vl.Style = VS_Trawnik;
                    break;
                // Surface-water layers reuse the Teal wave-hatched VS_TerenyPodmokle; there is no
                // separate water style.
                case "BDZ_WodaPowierzchniowa":
                    vl.Style = VS_TerenyPodmokle;
                    break;

                // This type is matched but given nothing, so the layer keeps whatever Style it had
                // before the call. On a new layer that is the VectorLayer's own default, not the
                // yellow fallback.
                case "BDZ_PunktOOkreslonejWysokosci":
                    break;
                // Any unlisted type, and a null type, gets the yellow VS_Wyroznienie so it is
                // conspicuous on the map.
                default:
                    vl.Style = VS_Wyroznienie;
                    break;

            }
        }

        /// <summary>
        /// The label counterpart of SetVectorStyle. It uses the same name extraction and the same
        /// type list, and assigns the shared LS_ instances, or a fresh one for
        /// GES_PrzewodBenzynowy.
        /// </summary>
        public static void SetLabelStyle(SharpMap.Layers.LabelLayer ll, Type type)
        {
            // Computes the same last segment as in SetVectorStyle by indexing the split array
            // instead of calling Last(). A null type again yields the empty string.
            string typeName = (type == null) ? "" : type.Name.Split('.')[type.Name.Split('.').Length - 1];

            switch (typeName)
            {
                case "EGB_Adres":
                    ll.Style = LS_Adres;
                    break;
                case "EGB_ArkuszEwidencyjny":
                    ll.Style = LS_ArkuszEwidencyjny;
                    break;
                case "EGB_DzialkaEwidencyjna":
                    ll.Style = LS_DzialkaEwidencyjna;
                    break;
                case "EGB_Budynek":
                    ll.Style = LS_Budynek;
                    break;
                case "EGB_BlokBudynku":
                    ll.Style = LS_BlokBudynku;
                    break;
                // Layers of this type receive LS_BlokBudynku, not
                // LS_ObiektTrwaleZwiazanyZBudynkiem, so they share label settings and Enabled
                // state with building blocks.
                case "EGB_ObiektTrwaleZwiazanyZBudynkiem":
                    ll.Style = LS_BlokBudynku;
                    break;
                case "EGB_JednostkaEwidencyjna":
                    ll.Style = LS_JednostkaEwidencyjna;
                    break;
                case "EGB_KonturKlasyfikacyjny":
                    ll.Style = LS_KonturKlasyfikacyjny;
                    break;
                case "EGB_KonturUzytkuGruntowego":
                    ll.Style = LS_KonturUzytkuGruntowego;
                    break;
                case "EGB_ObrebEwidencyjny":
                    ll.Style = LS_ObrebEwidencyjny;
                    break;
                case "EGB_PunktGraniczny":
                    ll.Style = LS_PunktGraniczny;
                    break;


                // Reads the property, so each layer of this type gets its own new LabelStyle.
                // SetLabelVisibility therefore cannot toggle these labels.
                case "GES_PrzewodBenzynowy":
                     ll.Style = LS_PrzewodBenzynowy;
                     break;
                     case "GES_PrzewodCieplowniczy":
                     ll.Style = LS_PrzewodCieplowniczy;
                     break;
                     case "GES_PrzewodElektroenergetyczny":
                     ll.Style = LS_PrzewodElektroenergetyczny;
                     break;
                     case "GES_PrzewodGazowy":
                     ll.Style = LS_PrzewodGazowy;
                     break;
                     case "GES_PrzewodInny":
                     ll.Style = LS_PrzewodInny;
                     break;
                     case "GES_PrzewodKanalizacyjny":
                     ll.Style = LS_PrzewodKanalizacyjny;
                     break;
                     case "GES_PrzewodNaftowy":
                     ll.Style = LS_PrzewodNaftowy;
                     break;
                     case "GES_PrzewodNiezidentyfikowany":
                     ll.Style = LS_PrzewodNiezidentyfikowany;
                     break;
                     case "GES_PrzewodTelekomunikacyjny":
                     ll.Style = LS_PrzewodTelekomunikacyjny;
                     break;
                     case "GES_PrzewodWodociagowy":
                     ll.Style = LS_PrzewodWodociagowy;
                     break;

                     // Every BDZ label style assigned from here on is disabled except LS_Ulica, so
                     // these layers stay unlabeled unless the private fields are changed.
                     case "BDZ_BudowlaHydrotechniczna":
                     ll.Style = LS_BudowlaHydrotechniczna;
                     break;
                     case "BDZ_BudowlaInzynierska":
                     ll.Style = LS_BudowlaInzynierska;
                     break;
                     case "BDZ_BudowlaSportowa":
                     ll.Style = LS_BudowlaSportowa;
                     break;
                     case "BDZ_BudowlaZiemna":
                     ll.Style = LS_BudowlaZiemna;
                     break;
                     case "BDZ_InnaBudowla":
                     ll.Style = LS_BudowlaInna;
                     break;
                     case "BDZ_UmocnienieDrogoweKolejoweLubWodne":
                     ll.Style = LS_UmocnienieDrogowe;
                     break;
                     case "BDZ_UrzadzenieTransportowe":
                     ll.Style = LS_UrzadzenieTransportowe;
                     break;
                     case "BDZ_WysokaBudowlaTechniczna":
                     ll.Style = LS_WysokaBudowla;
                     break;
                     case "BDZ_ZbiornikTechniczny":
                     ll.Style = LS_ZbiornikTechniczny;
                     break;
                     case "BDZ_Mokradlo":
                     ll.Style = LS_Mokrado;
                     break;
                     case "BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie":
                     ll.Style = LS_ObiektOrientacyjny;
                     break;
                     case "BDZ_ObiektPrzyrodniczy":
                     ll.Style = LS_ObiektPrzyrodniczy;
                     break;
                     case "BDZ_Szuwary":
                     ll.Style = LS_Szuwary;
                     break;
                     case "BDZ_CiagRuchuPieszegoIRowerowego":
                     ll.Style = LS_CiagPieszy;
                     break;
                     case "BDZ_Jezdnia":
                     ll.Style = LS_Jezdnia;
                     break;
                     case "BDZ_Kraweznik":
                     ll.Style = LS_Kraweznik;
                     break;
                     case "BDZ_ObiektZwiazanyZKomunikacja":
                     ll.Style = LS_ObiektKomunikacyjny;
                     break;
                     case "BDZ_Plac":
                     ll.Style = LS_Plac;
                     break;
                     case "BDZ_Przeprawa":
                     ll.Style = LS_Przeprawa;
                     break;
                     case "BDZ_Tor":
                     ll.Style = LS_Tor;
                     break;
                     // The only BDZ case whose label style is enabled, drawing with LabelStyle
                     // defaults.
                     case "BDZ_Ulica":
                     ll.Style = LS_Ulica;
                     break;
                     case "BDZ_Cmentarz":
                     ll.Style = LS_Cmentarz;
                     break;
                     case "BDZ_Row":
                     ll.Style = LS_Row;
                     break;
                     case "BDZ_TerenLesnyZadrzewionyLubZakrzewiony":
                     ll.Style = LS_TerenLesny;
                     break;
                     case "BDZ_TerenUprawTrwalychITrawnik":
                     ll.Style = LS_Trawnik;
                     break;
                     // Surface water shares the disabled LS_TerenyPodmokle, in line with its
                     // vector mapping.
                     case "BDZ_WodaPowierzchniowa":
                     ll.Style = LS_TerenyPodmokle;
                     break;

                     // Leaves ll.Style unchanged, as the vector method does for this type.
                     case "BDZ_PunktOOkreslonejWysokosci":
                     break;
                // Unmatched or null types get LS_Wyroznienie, which is disabled until
                // SetLabelVisibility(true) is called.
                default:
                    ll.Style = LS_Wyroznienie;
                    break;
            }
        }

        /// <summary>
        /// Sets Enabled to b on twelve shared label styles: all the public EGB ones plus
        /// LS_Wyroznienie. Every layer holding one of these instances follows the change on its
        /// next render. GES styles, the private BDZ styles and the per-call LS_PrzewodBenzynowy
        /// objects are left unchanged.
        /// </summary>
        public static void SetLabelVisibility(bool b)
        {
            LS_Adres.Enabled = b;
            LS_ArkuszEwidencyjny.Enabled = b;
            // Toggled even though SetLabelStyle gives layers of this type LS_BlokBudynku, which
            // the next lines also toggle.
            LS_ObiektTrwaleZwiazanyZBudynkiem.Enabled = b;
            LS_BlokBudynku.Enabled = b;
            LS_Budynek.Enabled = b;
            LS_DzialkaEwidencyjna.Enabled = b;
            LS_JednostkaEwidencyjna.Enabled = b;
            LS_KonturKlasyfikacyjny.Enabled = b;
            LS_KonturUzytkuGruntowego.Enabled = b;
            LS_ObrebEwidencyjny.Enabled = b;
            LS_PunktGraniczny.Enabled = b;
            // Passing true also shows fallback labels for unmatched types, which start disabled.
            // Passing false hides them again.
            LS_Wyroznienie.Enabled = b;
        }
    }
}
