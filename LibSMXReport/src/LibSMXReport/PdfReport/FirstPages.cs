/*
 * Builds the opening section of a fillable PDF report with iTextSharp, writing straight into a
 * caller's open Document and PdfWriter: a title page with a short data table, an acceptance page
 * with signature blocks, a six-column partner table, description pages and a system-component
 * checklist, with further yes/no or OK checklists added by separate method calls. Values come from
 * a string dictionary; when a Fld_Des_* entry is missing or blank, an empty text form field is
 * laid over the cell by a FieldPositioningEvents cell event instead of printed text. Tick boxes
 * are placed after each block at the writer's current vertical position and named from that
 * position and the page number. The constructor does all the page work and stores the translator
 * and language id that every checklist method reads, so those methods must be called afterwards on
 * the same instance, writer and document. cfgtype decides the layout, and OEM02 gets its own field
 * order and labels.
 */
using System;
using System.Collections.Generic;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.events;

namespace LibSMXReport.PdfReport
{
    /// <summary>
    /// Lays out the fixed opening pages of the report and the optional tick-box checklists. All
    /// output goes directly into the Document and PdfWriter passed in. The constructor sets ft and
    /// LangID, which the AfterText methods rely on, so those methods need an instance built through
    /// the constructor.
    /// </summary>
    class FirstPages
    {
        /// <summary>
        /// The translator taken from the constructor's p argument. Every visible label goes through
        /// its Translate method with a key such as ID_DATUM and LangID, and the AfterText checklist
        /// methods read this field as well instead of taking a translator of their own, so it has
        /// to be set before any of them runs.
        /// </summary>
        public FastTranslate ft;
        /// <summary>
        /// Passed to every Translate call, so one instance produces one language throughout.
        /// </summary>
        public int LangID;
        /// <summary>
        /// Font sizes used below: 25 for the title, 14 for page-one labels, 11 for body text and 9
        /// for the OEM02 note. Everything is Calibri, which FontFactory can only resolve if that
        /// font has been registered with it.
        /// </summary>
        public Font FLarge = new Font(FontFactory.GetFont("Calibri", 25f));
        /// <summary>
        /// Plain 14-point font for the page-one labels and the blank spacer cells. A blank phrase
        /// in this font gives an otherwise empty cell roughly the row height of the 14-point labels
        /// next to it.
        /// </summary>
        public Font FBigger = new Font(FontFactory.GetFont("Calibri", 14f));
        /// <summary>
        /// Bold underlined 14-point font for section headings: the acceptance heading, the partner
        /// heading, the description heading and the first checklist heading.
        /// </summary>
        public Font FBiggerUnderline = new Font(FontFactory.GetFont("Calibri", 14f, Font.BOLD | Font.UNDERLINE));
        /// <summary>
        /// Bold 11-point font for the partner-table labels, the checklist labels and the column
        /// headers printed above the tick boxes.
        /// </summary>
        public Font FNormalBold = new Font(FontFactory.GetFont("Calibri", 11f, Font.BOLD));
        /// <summary>
        /// Bold underlined 11-point font, used only for the left-hand labels of the two-column
        /// description tables.
        /// </summary>
        public Font FNormalBoldUnderline = new Font(FontFactory.GetFont("Calibri", 11f, Font.BOLD | Font.UNDERLINE));
        /// <summary>
        /// Plain 11-point font for the path line, the checklist values, the ID_HEAD_IDENT text and
        /// the 11-point spacer rows of the signature table.
        /// </summary>
        public Font FNormal = new Font(FontFactory.GetFont("Calibri", 11f));
        public Font FSmall = new Font(FontFactory.GetFont("Calibri", 9f));
        public Font link = new Font(FontFactory.GetFont("Calibri", 11f, Font.NORMAL, new BaseColor(0, 0, 255)));

        /// <summary>
        /// Writes the title page, the acceptance page with two signature blocks, the partner table,
        /// the description pages and the system-component checklist straight into doc, in that
        /// order, with page breaks between them. doc must already be open on writer. cfgtype
        /// "OEM02" switches to a different layout, field order and label set. reportType picks the
        /// header and is appended to most form-field and tick-box names. The dictionary must hold
        /// "Device Type" and "FIRMWARE_UPLOAD_CNT"; every other key is optional.
        /// </summary>
        public FirstPages(Document doc, PdfWriter writer, Dictionary<string, string> dict, int Langid, FastTranslate p, string cfgtype, string reportType, string path)
        {
            // ft must be set before the first Translate call. p and ft refer to the same
            // translator, so the later p.Translate calls give the same results as ft.Translate.
            ft = p;
            // Kept on the instance because the AfterText methods translate with the same id after
            // the constructor has returned. Every Translate call in this class passes this field,
            // never the Langid argument directly, so the two must be equal by the first call.
            LangID = Langid;
            // One TextField variable is reused for every form field. Each new TextField replaces
            // the previous one, and an earlier field lives on only inside the
            // FieldPositioningEvents built from it. That is why every field's event is created
            // right after the field itself and before the variable is reused.
            TextField field;
            Paragraph par;
            // A blank line in the 25-point font, plus 10 points of spacing, pushes the title down
            // from the top margin.
            par = new Paragraph(" ", FLarge);
            par.SpacingAfter = 10f;

            doc.Add(par);

            // An "OEM" value of "12" wins over every cfgtype and reportType choice. The
            // ContainsKey test guards the indexer against KeyNotFoundException.
            if (dict.ContainsKey("OEM") && (dict["OEM"] == "12"))
            {
                par = new Paragraph(ft.Translate("ID_HEADER_REPORT_TALTETO", LangID), FLarge);
            }
            else if (cfgtype == "OEM02")
            {
                // The tests use case-sensitive substring matches, and "validation" is tested
                // first. A reportType containing both words gets the validation header, and
                // "Validation" with a capital letter matches neither, falling back to
                // ID_HEADER_REPORT.
                if (reportType.Contains("validation"))
                {
                    par = new Paragraph(ft.Translate("ID_HEADER_REPORT_VALID", LangID), FLarge);
                }
                else if (reportType.Contains("export"))
                {
                    par = new Paragraph(ft.Translate("ID_HEADER_REPORT_EXPORT", LangID), FLarge);
                }
                else
                {
                    // Reached for any OEM02 reportType that contains neither word, for example ""
                    // or "Validation". reportType must not be null in this branch, since Contains
                    // is called on it; elsewhere it is only concatenated into field names, where a
                    // null adds nothing to the text.
                    par = new Paragraph(ft.Translate("ID_HEADER_REPORT", LangID), FLarge);
                }
            }
            else
            {
                // Every cfgtype other than OEM02 gets the plain header whatever reportType says,
                // so export and validation reports share the ID_HEADER_REPORT title there unless
                // the OEM entry is "12".
                par = new Paragraph(ft.Translate("ID_HEADER_REPORT", LangID), FLarge);
            }
            par.Alignment = 1; //center
            // 20 points of space separate the large title from the path line printed under it.
            par.SpacingAfter = 20f;
            doc.Add(par);
            // The path string is printed as given, untranslated and centred under the title.
            par = new Paragraph(path, FNormal);
            par.Alignment = 1;
            par.SpacingAfter = 5f;
            doc.Add(par);
            if (ReportGenerator.DeviceType == "compact" && (!ReportGenerator.IsTOC))
            {
                if ((dict.ContainsKey("OEM") && (dict["OEM"] == "ServoOne")) || (cfgtype == "OEM02"))
                {
                    par = new Paragraph(" ", FLarge);
                }
                else if (reportType.Contains("export"))
                {
                    par = new Paragraph("2/3", FLarge);
                }
                else if (reportType.Contains("validation"))
                {
                    par = new Paragraph("3/3", FLarge);
                }
                else
                {
                    par = new Paragraph("1/3", FLarge);//compact
                }
            }
            par.Alignment = 1; //center
            par.SpacingAfter = 5f;

            // First-page data table. Cells fill left to right and wrap after two, so each
            // right-aligned label must be followed by exactly one value cell, and every spacer row
            // below adds the same blank cell twice. One missing or extra cell would move every
            // later label into the value column.
            PdfPTable table = new PdfPTable(2);
            table.TotalWidth = 330f;
            // LockedWidth makes iText use the 330-point TotalWidth as given, instead of treating
            // the table width as a percentage of the text width between the margins.
            table.LockedWidth = true;
            table.SpacingAfter = 0f;
            // 30 points of space above the table. SpacingAfter is assigned several times before
            // doc.Add further down, and only the value set last, 50, is in force when the table is
            // added.
            table.SpacingBefore = 30f;
            table.HorizontalAlignment = 1; //center
            // The 330-point table splits 1.5 : 2, giving a 141.43-point right-aligned label column
            // and a 188.57-point value column.
            table.SetWidths(new float[] { 1.5f, 2f });
            // Right-aligned ID_DATUM label with a trailing space, paired with the generated date
            // in the next cell. The label column is 141.43 points wide, so a long translation
            // wraps inside it rather than pushing into the value column.
            PdfPCell cell = new PdfPCell(new Phrase(ft.Translate("ID_DATUM", LangID) + " ", FBigger));
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            cell.VerticalAlignment = 1;
            table.AddCell(cell);
            // This is the time of generation, not a stored value. In a .NET custom format, "/"
            // stands for the current culture's date separator, so under a culture using "." the
            // slashes print as dots.
            cell = new PdfPCell(new Phrase(System.DateTime.Now.ToString("dd/MM/yyyy"), FBigger));
            cell.Border = 0;
            table.AddCell(cell);

            // Borderless blank cell in the 14-point font, used for a spacer row. It is added twice
            // right after, one copy per column, so the spacer fills a whole row.
            cell = new PdfPCell(new Phrase(" ", FBigger));
            cell.Border = 0;
            table.AddCell(cell);
            // Adding the same blank cell twice fills both columns of one spacer row. A single add
            // would pair it with the next label and shift the grid.
            table.AddCell(cell);
            // End-customer label. The three trailing spaces keep the right-aligned text a little
            // away from the framed value cell, as on the other page-one labels.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_ENDKUNDE", LangID) + "   ", FBigger));
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            // A value counts as missing when the key is absent, the value is null, or it trims to
            // "", "<null>" or "<empty>". The order of the tests matters. ContainsKey must come
            // before the indexer, or an absent key throws KeyNotFoundException. The null test must
            // come before Trim, or a null value throws NullReferenceException. Every Fld_Des_*
            // block below repeats exactly this rule.
            if (!dict.ContainsKey("Fld_Des_EndCustomer") || (dict["Fld_Des_EndCustomer"] == null) ||
                dict["Fld_Des_EndCustomer"].Trim() == "" ||
                dict["Fld_Des_EndCustomer"].Trim() == "<null>" ||
                dict["Fld_Des_EndCustomer"].Trim() == "<empty>")
            {
                FieldPositioningEvents ce;
                // The 5x5 rectangle is only a placeholder. FieldPositioningEvents, set as the cell
                // event, moves the field onto the cell's own rectangle when the table is drawn. So
                // the field's real size and place follow the cell, and a change to the rectangle
                // here has no visible effect. A field is made only when no stored value exists. A
                // value that is present prints as fixed text and cannot be edited in the PDF.
                field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTextBox1gasd"+reportType);
                // GetTextField builds the PDF form field from the TextField's settings at this
                // moment, so properties such as Options or FontSize must be set before this call,
                // as the multiline fields further down do. The event then holds that form field
                // and places it when the cell is drawn.
                ce = new FieldPositioningEvents(writer, field.GetTextField());
                // The blank phrase in the 14-point font gives the empty field cell a row height
                // matching the 14-point labels beside it.
                cell = new PdfPCell(new Phrase(" ", FBigger));
                // This value cell keeps the default PdfPCell border, so the fillable area prints
                // as a framed box, while the label and spacer cells around it are set to Border 0
                // and stay unframed.
                cell.CellEvent = ce;
            }
            else
            {
                // No font is passed, so a stored value prints in iText's default font rather than
                // FNormal.
                cell = new PdfPCell(new Phrase(dict["Fld_Des_EndCustomer"]));
            }
            // Added in both branches, so the label/value pairing holds whether a form field or
            // stored text fills the slot; only the content of the value cell differs.
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(" ", FBigger));
            cell.Border = 0;
            table.AddCell(cell);
            table.AddCell(cell);
            // Plant labelling label, the third labelled row of the page-one table, after the date
            // and the end customer.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_ANLAGENBEZ", LangID) + "   ", FBigger));
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            if (!dict.ContainsKey("Fld_Des_Labelling") || (dict["Fld_Des_Labelling"] == null) ||
                dict["Fld_Des_Labelling"].Trim() == "" ||
                dict["Fld_Des_Labelling"].Trim() == "<null>" ||
                dict["Fld_Des_Labelling"].Trim() == "<empty>")
            {
                FieldPositioningEvents ce;
                // The full field name is the fixed prefix plus reportType; for reportType "export"
                // this field is "cellTextBox2export". The prefix must not be used for another
                // field of the same layout, or both would end up with the same combined name.
                field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTextBox2" + reportType);
                ce = new FieldPositioningEvents(writer, field.GetTextField());
                // An empty phrase, unlike the blank 14-point phrase in the end-customer cell, adds
                // no height of its own, so this row's height comes from the 14-point label beside
                // it.
                cell = new PdfPCell(new Phrase(""));
                cell.CellEvent = ce;
            }
            else
            {
                cell = new PdfPCell(new Phrase(dict["Fld_Des_Labelling"]));
            }
            table.AddCell(cell);
            table.SpacingAfter = 50f;
            cell = new PdfPCell(new Phrase(" ", FBigger));
            cell.Border = 0;
            table.AddCell(cell);
            table.AddCell(cell);
            // Configuration label. The colon and spaces are appended after translation, so the
            // translated text itself carries no colon.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_CONFIGURATION", LangID) + ":   ", FBigger));
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            if (!dict.ContainsKey("Fld_Des_Configuration") || (dict["Fld_Des_Configuration"] == null) ||
                dict["Fld_Des_Configuration"].Trim() == "" ||
                dict["Fld_Des_Configuration"].Trim() == "<null>" ||
                dict["Fld_Des_Configuration"].Trim() == "<empty>")
            {
                FieldPositioningEvents ce;
                // Its name differs from the configuration field on the description page
                // ("cellTextBox202323"), so the two configuration entries are separate form
                // fields.
                field = new TextField(writer, new Rectangle(5, 5, 5, 5), "ceTxtBox2cvb" + reportType);
                field.Options = BaseField.MULTILINE; // Setze Eigenschaften für Mehrzeilige Texteingabe
                field.FontSize = 11; // Schriftgröße reduzieren

                ce = new FieldPositioningEvents(writer, field.GetTextField());
                cell = new PdfPCell(new Phrase(""));
                cell.CellEvent = ce;
            }
            else
            {
                // A stored configuration prints as plain text. The cell has no height setting, so
                // long text wraps within the 188.57-point value column and makes the row taller
                // instead of being cut off.
                cell = new PdfPCell(new Phrase(dict["Fld_Des_Configuration"]));
            }
            table.AddCell(cell);

            // Kommentare
            table.SpacingAfter = 30f;
            cell = new PdfPCell(new Phrase(" ", FBigger));
            cell.Border = 0;
            table.AddCell(cell);
            table.AddCell(cell);
            // OEM02 has no comment row on the first page. Its comments appear only on the later
            // description pages.
            if (cfgtype != "OEM02")
            {
                // Comment label, present only outside OEM02. Without it the OEM02 table ends after
                // the configuration row and one spacer row.
                cell = new PdfPCell(new Phrase(ft.Translate("ID_COMMENTS", LangID) + ":   ", FBigger));
                cell.Border = 0;
                cell.HorizontalAlignment = 2; //right
                table.AddCell(cell);
                if (!dict.ContainsKey("Fld_Des_Desc") || (dict["Fld_Des_Desc"] == null) ||
                    dict["Fld_Des_Desc"].Trim() == "" ||
                    dict["Fld_Des_Desc"].Trim() == "<null>" ||
                    dict["Fld_Des_Desc"].Trim() == "<empty>")
                {
                    FieldPositioningEvents ce;
                    field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellT55extBox21" + reportType);
                    field.Options = BaseField.MULTILINE; // Setze Eigenschaften für Mehrzeilige Texteingabe
                    field.FontSize = 11; // Schriftgröße reduzieren
                    ce = new FieldPositioningEvents(writer, field.GetTextField());
                    cell = new PdfPCell(new Phrase(""));
                    // The empty comment field is pinned to 75 points. Stored text, in the other
                    // branch, only gets a 75-point minimum and can grow taller.
                    cell.MinimumHeight = 75f;
                    cell.FixedHeight = 75f;
                    cell.CellEvent = ce;
                }
                else
                {
                    cell = new PdfPCell(new Phrase(dict["Fld_Des_Desc"]));
                    cell.MinimumHeight = 75f;
                }
                // Adds either the fixed-height field cell or the stored-text cell. Both keep the
                // comment row at least 75 points tall, which is the tallest row of this table.
                table.AddCell(cell);
            }

            // Leaves 50 points below the table before the acceptance heading.
            table.SpacingAfter = 50f;

            // Prüfer
            doc.Add(table);

            // The acceptance heading follows the data table directly, so the gap above it comes
            // from the table's final 50-point SpacingAfter rather than from any spacing on this
            // paragraph.
            par = new Paragraph(p.Translate("ID_ABNAHME", LangID), FBiggerUnderline);
            doc.Add(par);

            // No SetWidths call is made, so the 250-point signature table gets two equal 125-point
            // columns.
            table = new PdfPTable(2);
            table.TotalWidth = 250f;
            table.LockedWidth = true;
            table.SpacingAfter = 0f;
            // No spacing around the signature table, so it starts right under the acceptance
            // heading.
            table.SpacingBefore = 0f;
            table.HorizontalAlignment = 1; //center
            // OEM02 labels the first signer as engineer and gives no number. Other configurations
            // use "tester 1".
            if (cfgtype == "OEM02")
            {
                cell = new PdfPCell(new Phrase(p.Translate("ID_ENGINEER", LangID) + ":   ", FBigger));
            }
            else
            {
                // Outside OEM02 the first signer is labelled as tester 1. The number, colon and
                // spaces are appended to the translated text and are not themselves translated.
                cell = new PdfPCell(new Phrase(p.Translate("ID_PRUEFER", LangID) + " 1:   ", FBigger));
            }
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            {
                FieldPositioningEvents ce;
                // First signer's name field, named "cellTextBox3" plus reportType. It sits in the
                // 125-point right column and is framed by the cell's default border, like the
                // page-one value fields.
                field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTextBox3" + reportType);
                ce = new FieldPositioningEvents(writer, field.GetTextField());
                cell = new PdfPCell(new Phrase(""));
                cell.CellEvent = ce;
            }
            table.AddCell(cell);
            // Spacer cell in the 11-point font, so the gap between the name row and the date row
            // is smaller than the 14-point spacer rows of the first table.
            cell = new PdfPCell(new Phrase(" ", FNormal));
            cell.Border = 0;
            table.AddCell(cell);
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(p.Translate("ID_DATUM", LangID) + "   ", FBigger));
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            // 5 is Element.ALIGN_MIDDLE, centring the label vertically beside the date field.
            cell.VerticalAlignment = 5;
            table.AddCell(cell);
            {
                FieldPositioningEvents ce;
                // First signer's date field. Its prefix differs from the second signer's
                // "cell455tBox3", so the two dates are separate form fields and can be filled in
                // independently.
                field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellt74Box3" + reportType);
                ce = new FieldPositioningEvents(writer, field.GetTextField());
                cell = new PdfPCell(new Phrase(""));
                cell.CellEvent = ce;
            }
            table.AddCell(cell);
            // A 10-point borderless spacer row separates the date from the signature line.
            cell = new PdfPCell(new Phrase(""));
            cell.Border = 0;
            cell.MinimumHeight = 10f;
            table.AddCell(cell);
            table.AddCell(cell);
            // Signature label with a 40-point minimum height, leaving room to sign on the printed
            // line beside it. The value 5 centres both cells of the row vertically, so label and
            // line sit level.
            cell = new PdfPCell(new Phrase(p.Translate("ID_UNTERSCHRIFT", LangID), FBigger));
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            cell.MinimumHeight = 40f;
            cell.VerticalAlignment = 5;
            table.AddCell(cell);
            // The signature line is printed text, not a form field, so the signature has to be
            // added outside the form.
            cell = new PdfPCell(new Phrase("__________________"));
            cell.Border = 0;
            cell.MinimumHeight = 40f;
            cell.VerticalAlignment = 5;
            table.AddCell(cell);
            // The second block names the customer for OEM02. For OEM12 it is marked as optional,
            // and the "(Optional)" text itself is not translated.
            if (cfgtype == "OEM02")
            {
                cell = new PdfPCell(new Phrase(p.Translate("ID_CUSTOMER", LangID) + ":   ", FBigger));
            }
            else if (cfgtype == "OEM12")
            {
                cell = new PdfPCell(new Phrase(p.Translate("ID_PRUEFER", LangID) + "(Optional) 2:   ", FBigger));
            }
            else
            {
                cell = new PdfPCell(new Phrase(p.Translate("ID_PRUEFER", LangID) + " 2:   ", FBigger));
            }
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            {
                FieldPositioningEvents ce;
                // The signature blocks always create fillable name and date fields, whatever the
                // dictionary holds.
                field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTextBox4" + reportType);
                ce = new FieldPositioningEvents(writer, field.GetTextField());
                cell = new PdfPCell(new Phrase(""));
                cell.CellEvent = ce;
            }
            table.AddCell(cell);
            // Same 11-point spacer row as in the first block, so both signature blocks have the
            // same row structure and height.
            cell = new PdfPCell(new Phrase(" ", FNormal));
            cell.Border = 0;
            table.AddCell(cell);
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(p.Translate("ID_DATUM", LangID) + "   ", FBigger));
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            cell.VerticalAlignment = 5;
            table.AddCell(cell);
            {
                FieldPositioningEvents ce;
                // Second signer's date field, separate from the first signer's "cellt74Box3" by
                // its prefix.
                field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cell455tBox3" + reportType);
                ce = new FieldPositioningEvents(writer, field.GetTextField());
                cell = new PdfPCell(new Phrase(""));
                cell.CellEvent = ce;
            }
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(""));
            cell.Border = 0;
            cell.MinimumHeight = 10f;
            table.AddCell(cell);
            table.AddCell(cell);
            // Second signature row, built with the same 40-point minimum and middle alignment as
            // the first, so both blocks line up when printed.
            cell = new PdfPCell(new Phrase(p.Translate("ID_UNTERSCHRIFT", LangID), FBigger));
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            cell.MinimumHeight = 40f;
            cell.VerticalAlignment = 5;
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase("__________________"));
            cell.Border = 0;
            cell.MinimumHeight = 40f;
            cell.VerticalAlignment = 5;
            table.AddCell(cell);
            // Both signature blocks form one table of ten rows, added here at once: name, spacer,
            // date, 10-point spacer and signature for each signer.
            doc.Add(table);
            // Only OEM02 prints the note in the 9-point font below the signatures. The table is
            // 390 points wide and centred, and the note text is left-aligned in it.
            if (cfgtype == "OEM02")
            {
                table = new PdfPTable(1);
                table.TotalWidth = 390f;
                table.LockedWidth = true;
                table.SpacingAfter = 20f;
                table.HorizontalAlignment = 1; //center
                cell = new PdfPCell(new Phrase(p.Translate("ID_SEWNOTE", LangID), FSmall));
                cell.Border = 0;
                cell.HorizontalAlignment = 0; //left
                cell.MinimumHeight = 40f;
                cell.VerticalAlignment = 5;
                table.AddCell(cell);
                doc.Add(table);
            }
            // The partner data always starts on a new page.
            doc.NewPage();

            // Anlagenaufstellung
            par = new Paragraph(ft.Translate("ID_HEADER_PARTNER", LangID) + " ", FBiggerUnderline);
            // The partner heading opens the new page. The trailing space is appended after
            // translation; the gap between heading and first row comes from the table's 35-point
            // SpacingBefore.
            doc.Add(par);
            // Cells fill this six-column table row by row, three label/value pairs per row. Each
            // label must be followed directly by its value. Adding or dropping one pair shifts
            // every later pair into a different column and row. Under OEM02 the 12 pairs fill
            // exactly four rows: each party is followed by its phone and fax. Outside OEM02, AKZ
            // and version add two pairs in front, making 14 pairs and 28 cells.
            table = new PdfPTable(6);
            // The relative widths sum to 9.7 and repeat label, value, label, value, label, value.
            // With the 1.4 share, the first label column gets about 14.4 % of the full text width.
            table.SetWidths(new float[] { 1.4f, 1.8f, 1.1f, 2f, 1.4f, 2f });
            // Right minus Left is the width between the margins, so the table spans the full text
            // width for any page size.
            table.TotalWidth = doc.Right - doc.Left;
            // LockedWidth keeps that computed width. For a 523-point text width the six columns
            // come to about 75.5, 97.1, 59.3, 107.8, 75.5 and 107.8 points, from shares of 1.4,
            // 1.8, 1.1, 2, 1.4 and 2 out of 9.7.
            table.LockedWidth = true;
            table.SpacingBefore = 35f;
            // Only non-OEM02 layouts open the table with the AKZ and version pairs; OEM02 shows
            // those labels further on, in the slots described below.
            if (cfgtype != "OEM02")
            {
                cell = new PdfPCell(new Paragraph("", FNormalBold));
                cell.Border = 0;
                cell.HorizontalAlignment = 2; //right
                // AKZ label. Outside OEM02 it is the very first cell of the six-column table, so
                // it lands in the first label column, the 1.4 share.
                cell = new PdfPCell(new Paragraph(ft.Translate("ID_AKZ", LangID), FNormalBold));
                cell.Border = 0;
                cell.HorizontalAlignment = 2; //right
                table.AddCell(cell);
                if (!dict.ContainsKey("Fld_Des_AKZ") || (dict["Fld_Des_AKZ"] == null) ||
                    dict["Fld_Des_AKZ"].Trim() == "" ||
                    dict["Fld_Des_AKZ"].Trim() == "<null>" ||
                    dict["Fld_Des_AKZ"].Trim() == "<empty>")
                {
                    FieldPositioningEvents ce;
                    // AKZ field for empty input. Only the non-OEM02 layout builds it; under OEM02
                    // the AKZ label appears later over the Fld_Des_Phone1 value instead.
                    field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTBas2" + reportType);
                    ce = new FieldPositioningEvents(writer, field.GetTextField());
                    cell = new PdfPCell(new Phrase(""));
                    cell.CellEvent = ce;
                }
                else
                {
                    cell = new PdfPCell(new Phrase(dict["Fld_Des_AKZ"]));
                }
                table.AddCell(cell);
            }
            if (cfgtype != "OEM02")
            {
                // Version pair, the second pair of the first row outside OEM02.
                cell = new PdfPCell(new Paragraph(ft.Translate("ID_VERSION", LangID), FNormalBold));
                cell.Border = 0;
                cell.HorizontalAlignment = 2; //right
                table.AddCell(cell);
                if (!dict.ContainsKey("Fld_Des_Version") || (dict["Fld_Des_Version"] == null) ||
                    dict["Fld_Des_Version"].Trim() == "" ||
                    dict["Fld_Des_Version"].Trim() == "<null>" ||
                    dict["Fld_Des_Version"].Trim() == "<empty>")
                {
                    FieldPositioningEvents ce;
                    field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTcghB3" + reportType);
                    ce = new FieldPositioningEvents(writer, field.GetTextField());
                    cell = new PdfPCell(new Phrase(""));
                    cell.CellEvent = ce;
                }
                else
                {
                    cell = new PdfPCell(new Phrase(dict["Fld_Des_Version"]));
                }
                table.AddCell(cell);
            }
            // Installation pair, written in both layouts. Under OEM02 it opens the table and takes
            // the first column pair; outside OEM02 it follows AKZ and version and closes the first
            // row.
            cell = new PdfPCell(new Paragraph(ft.Translate("ID_ANLAGE", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            if (!dict.ContainsKey("Fld_Des_Installation") || (dict["Fld_Des_Installation"] == null) ||
                dict["Fld_Des_Installation"].Trim() == "" ||
                dict["Fld_Des_Installation"].Trim() == "<null>" ||
                dict["Fld_Des_Installation"].Trim() == "<empty>")
            {
                FieldPositioningEvents ce;
                field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTB1" + reportType);
                ce = new FieldPositioningEvents(writer, field.GetTextField());
                cell = new PdfPCell(new Phrase(""));
                cell.CellEvent = ce;
            }
            else
            {
                cell = new PdfPCell(new Phrase(dict["Fld_Des_Installation"]));
            }
            table.AddCell(cell);
            // Under OEM02 the first two value slots of the second pair column carry the ID_AKZ and
            // ID_VERSION labels. The values shown beside them still come from Fld_Des_Phone1 and
            // Fld_Des_Fax1, so the stored data under those keys appears under these labels.
            if (cfgtype != "OEM02")
            {
                // Outside OEM02 the installation's phone and fax open the second row, because the
                // two leading pairs pushed them down. With 14 pairs the rows run AKZ, version,
                // installation; then phone1, fax1, customer; phone2, fax2, supplier; phone3, fax3,
                // installer; and finally phone4 and fax4 alone.
                cell = new PdfPCell(new Paragraph(ft.Translate("ID_TELEFON", LangID), FNormalBold));
            }
            else
            {
                cell = new PdfPCell(new Paragraph(ft.Translate("ID_AKZ", LangID), FNormalBold));
            }
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            if (!dict.ContainsKey("Fld_Des_Phone1") || (dict["Fld_Des_Phone1"] == null) ||
                dict["Fld_Des_Phone1"].Trim() == "" ||
                dict["Fld_Des_Phone1"].Trim() == "<null>" ||
                dict["Fld_Des_Phone1"].Trim() == "<empty>")
            {
                FieldPositioningEvents ce;
                // The value slots are tied to dictionary keys, not to labels. Under OEM02 this
                // "cellTB2" field, which stands for Fld_Des_Phone1, sits under the AKZ label;
                // outside OEM02 it sits under the phone label.
                field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTB2" + reportType);
                ce = new FieldPositioningEvents(writer, field.GetTextField());
                cell = new PdfPCell(new Phrase(""));
                cell.CellEvent = ce;
            }
            else
            {
                cell = new PdfPCell(new Phrase(dict["Fld_Des_Phone1"]));
            }
            table.AddCell(cell);
            // Under OEM02 this slot carries the version label over the Fld_Des_Fax1 value.
            if (cfgtype != "OEM02")
            {
                cell = new PdfPCell(new Paragraph(ft.Translate("ID_FAX", LangID), FNormalBold));
            }
            else
            {
                cell = new PdfPCell(new Paragraph(ft.Translate("ID_VERSION", LangID), FNormalBold));
            }
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            if (!dict.ContainsKey("Fld_Des_Fax1") || (dict["Fld_Des_Fax1"] == null) ||
                dict["Fld_Des_Fax1"].Trim() == "" ||
                dict["Fld_Des_Fax1"].Trim() == "<null>" ||
                dict["Fld_Des_Fax1"].Trim() == "<empty>")
            {
                FieldPositioningEvents ce;
                // Under OEM02 this "cellTB3" field, standing for Fld_Des_Fax1, sits under the
                // version label; outside OEM02 it sits under the fax label.
                field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTB3" + reportType);
                ce = new FieldPositioningEvents(writer, field.GetTextField());
                cell = new PdfPCell(new Phrase(""));
                cell.CellEvent = ce;
            }
            else
            {
                cell = new PdfPCell(new Phrase(dict["Fld_Des_Fax1"]));
            }
            table.AddCell(cell);
            // Customer pair. Under OEM02 it opens the second row, so the customer shares a row
            // with its own phone and fax; outside OEM02 it is the last pair of row two, and its
            // phone and fax start row three.
            cell = new PdfPCell(new Paragraph(ft.Translate("ID_KUNDE", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            if (!dict.ContainsKey("Fld_Des_Customer") || (dict["Fld_Des_Customer"] == null) ||
                dict["Fld_Des_Customer"].Trim() == "" ||
                dict["Fld_Des_Customer"].Trim() == "<null>" ||
                dict["Fld_Des_Customer"].Trim() == "<empty>")
            {
                FieldPositioningEvents ce;
                field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTB4" + reportType);
                ce = new FieldPositioningEvents(writer, field.GetTextField());
                cell = new PdfPCell(new Phrase(""));
                cell.CellEvent = ce;
            }
            else
            {
                cell = new PdfPCell(new Phrase(dict["Fld_Des_Customer"]));
            }
            table.AddCell(cell);
            cell = new PdfPCell(new Paragraph(ft.Translate("ID_TELEFON", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            if (!dict.ContainsKey("Fld_Des_Phone2") || (dict["Fld_Des_Phone2"] == null) ||
                dict["Fld_Des_Phone2"].Trim() == "" ||
                dict["Fld_Des_Phone2"].Trim() == "<null>" ||
                dict["Fld_Des_Phone2"].Trim() == "<empty>")
            {
                FieldPositioningEvents ce;
                field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTB5" + reportType);
                ce = new FieldPositioningEvents(writer, field.GetTextField());
                cell = new PdfPCell(new Phrase(""));
                cell.CellEvent = ce;
            }
            else
            {
                cell = new PdfPCell(new Phrase(dict["Fld_Des_Phone2"]));
            }
            table.AddCell(cell);
            cell = new PdfPCell(new Paragraph(ft.Translate("ID_FAX", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            if (!dict.ContainsKey("Fld_Des_Fax2") || (dict["Fld_Des_Fax2"] == null) ||
                dict["Fld_Des_Fax2"].Trim() == "" ||
                dict["Fld_Des_Fax2"].Trim() == "<null>" ||
                dict["Fld_Des_Fax2"].Trim() == "<empty>")
            {
                FieldPositioningEvents ce;
                field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTB6" + reportType);
                ce = new FieldPositioningEvents(writer, field.GetTextField());
                cell = new PdfPCell(new Phrase(""));
                cell.CellEvent = ce;
            }
            else
            {
                cell = new PdfPCell(new Phrase(dict["Fld_Des_Fax2"]));
            }
            table.AddCell(cell);
            // Supplier pair, opening the third row under OEM02 and closing it outside OEM02.
            cell = new PdfPCell(new Paragraph(ft.Translate("ID_LIEFERANT", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            if (!dict.ContainsKey("Fld_Des_Supplier") || (dict["Fld_Des_Supplier"] == null) ||
                dict["Fld_Des_Supplier"].Trim() == "" ||
                dict["Fld_Des_Supplier"].Trim() == "<null>" ||
                dict["Fld_Des_Supplier"].Trim() == "<empty>")
            {
                FieldPositioningEvents ce;
                field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTB7" + reportType);
                ce = new FieldPositioningEvents(writer, field.GetTextField());
                cell = new PdfPCell(new Phrase(""));
                cell.CellEvent = ce;
            }
            else
            {
                cell = new PdfPCell(new Phrase(dict["Fld_Des_Supplier"]));
            }
            table.AddCell(cell);
            cell = new PdfPCell(new Paragraph(ft.Translate("ID_TELEFON", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            if (!dict.ContainsKey("Fld_Des_Phone3") || (dict["Fld_Des_Phone3"] == null) ||
                dict["Fld_Des_Phone3"].Trim() == "" ||
                dict["Fld_Des_Phone3"].Trim() == "<null>" ||
                dict["Fld_Des_Phone3"].Trim() == "<empty>")
            {
                FieldPositioningEvents ce;
                field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellasTB5" + reportType);
                ce = new FieldPositioningEvents(writer, field.GetTextField());
                cell = new PdfPCell(new Phrase(""));
                cell.CellEvent = ce;
            }
            else
            {
                cell = new PdfPCell(new Phrase(dict["Fld_Des_Phone3"]));
            }
            table.AddCell(cell);
            cell = new PdfPCell(new Paragraph(ft.Translate("ID_FAX", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            if (!dict.ContainsKey("Fld_Des_Fax3") || (dict["Fld_Des_Fax3"] == null) ||
                dict["Fld_Des_Fax3"].Trim() == "" ||
                dict["Fld_Des_Fax3"].Trim() == "<null>" ||
                dict["Fld_Des_Fax3"].Trim() == "<empty>")
            {
                FieldPositioningEvents ce;
                field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTBsa6" + reportType);
                ce = new FieldPositioningEvents(writer, field.GetTextField());
                cell = new PdfPCell(new Phrase(""));
                cell.CellEvent = ce;
            }
            else
            {
                cell = new PdfPCell(new Phrase(dict["Fld_Des_Fax3"]));
            }
            table.AddCell(cell);
            // Installer pair, the last party. Under OEM02 its phone and fax complete the fourth
            // row; outside OEM02 they fall into a fifth row of their own.
            cell = new PdfPCell(new Paragraph(ft.Translate("ID_ERRICHTER", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            if (!dict.ContainsKey("Fld_Des_Installer") || (dict["Fld_Des_Installer"] == null) ||
                dict["Fld_Des_Installer"].Trim() == "" ||
                dict["Fld_Des_Installer"].Trim() == "<null>" ||
                dict["Fld_Des_Installer"].Trim() == "<empty>")
            {
                FieldPositioningEvents ce;
                field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTB10" + reportType);
                ce = new FieldPositioningEvents(writer, field.GetTextField());
                cell = new PdfPCell(new Phrase(""));
                cell.CellEvent = ce;
            }
            else
            {
                cell = new PdfPCell(new Phrase(dict["Fld_Des_Installer"]));
            }
            table.AddCell(cell);
            cell = new PdfPCell(new Paragraph(ft.Translate("ID_TELEFON", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            if (!dict.ContainsKey("Fld_Des_Phone4") || (dict["Fld_Des_Phone4"] == null) ||
                dict["Fld_Des_Phone4"].Trim() == "" ||
                dict["Fld_Des_Phone4"].Trim() == "<null>" ||
                dict["Fld_Des_Phone4"].Trim() == "<empty>")
            {
                FieldPositioningEvents ce;
                field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cesdfllTB5" + reportType);
                ce = new FieldPositioningEvents(writer, field.GetTextField());
                cell = new PdfPCell(new Phrase(""));
                cell.CellEvent = ce;
            }
            else
            {
                cell = new PdfPCell(new Phrase(dict["Fld_Des_Phone4"]));
            }
            table.AddCell(cell);
            cell = new PdfPCell(new Paragraph(ft.Translate("ID_FAX", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            if (!dict.ContainsKey("Fld_Des_Fax4") || (dict["Fld_Des_Fax4"] == null) ||
                dict["Fld_Des_Fax4"].Trim() == "" ||
                dict["Fld_Des_Fax4"].Trim() == "<null>" ||
                dict["Fld_Des_Fax4"].Trim() == "<empty>")
            {
                FieldPositioningEvents ce;
                field = new TextField(writer, new Rectangle(5, 5, 5, 5), "celsdrlTB6" + reportType);
                ce = new FieldPositioningEvents(writer, field.GetTextField());
                cell = new PdfPCell(new Phrase(""));
                cell.CellEvent = ce;
            }
            else
            {
                cell = new PdfPCell(new Phrase(dict["Fld_Des_Fax4"]));
            }
            table.AddCell(cell);
            // CompleteRow pads the last row with copies of DefaultCell, so its border is cleared
            // first; otherwise the padding would print as framed empty boxes next to the last real
            // pair.
            table.DefaultCell.Border = 0;
            // Outside OEM02 the 28 cells leave 28 mod 6 = 4 cells in the fifth row, so two blank
            // cells are added to finish it; under OEM02 the 24 cells end on a full row and nothing
            // is added. Without this call iText would not lay out the unfinished row, and phone4
            // and fax4 would not appear.
            table.CompleteRow();
            doc.Add(table);
            // Description heading, with 50 points above it separating it from the partner table
            // and 10 points below before the first entry.
            par = new Paragraph(ft.Translate("ID_ANLAGENBESCHR", LangID), FBiggerUnderline);
            par.SpacingAfter = 10f;
            par.SpacingBefore = 50f;
            doc.Add(par);
            // Non-OEM02 order: installer description, plant labelling, location, end customer,
            // configuration, date, then a new page with function description, comments and
            // hardware. OEM02 order: end customer, installer description, location, date, function
            // description, then a new page with hardware and comments.
            if (cfgtype != "OEM02")
            {
                table = new PdfPTable(2);
                table.HorizontalAlignment = 0; //left
                table.SpacingBefore = 20f;
                table.TotalWidth = 450f;
                table.LockedWidth = true;
                // Every description table is 450 points wide and left-aligned. The 2.4 : 5 split
                // gives about 146 points for the underlined label and 304 for the value.
                table.SetWidths(new float[] { 2.4f, 5f });
                // Installer description label, vertically centred (5) against the value cell,
                // which can grow taller when stored text wraps.
                cell = new PdfPCell(new Paragraph(ft.Translate("ID_ERRICHTER", LangID), FNormalBoldUnderline));
                cell.Border = 0;
                cell.VerticalAlignment = 5;
                table.AddCell(cell);
                if (!dict.ContainsKey("Fld_Des_InstallerDesc") || (dict["Fld_Des_InstallerDesc"] == null) ||
                    dict["Fld_Des_InstallerDesc"].Trim() == "" ||
                    dict["Fld_Des_InstallerDesc"].Trim() == "<null>" ||
                    dict["Fld_Des_InstallerDesc"].Trim() == "<empty>")
                {
                    FieldPositioningEvents ce;
                    // Installer description field when no text is stored; the OEM02 branch builds
                    // a field with this same prefix for the same key.
                    field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTextBox4354" + reportType);
                    field.Options = BaseField.MULTILINE; // Setze Eigenschaften für Mehrzeilige Texteingabe
                    field.FontSize = 11; // Schriftgröße reduzieren
                    ce = new FieldPositioningEvents(writer, field.GetTextField());
                    cell = new PdfPCell(new Phrase(""));
                    // 15 points is only a minimum, so the empty multiline field gets at least one
                    // usable line.
                    cell.MinimumHeight = 15f;
                    cell.CellEvent = ce;
                }
                else
                {
                    // Stored installer text prints in full. The cell has no fixed height, so the
                    // row grows with the text instead of clipping it.
                    cell = new PdfPCell(new Phrase(dict["Fld_Des_InstallerDesc"]));
                }
                table.AddCell(cell);
                // Every description entry is a separate two-column table, so the 20-point
                // SpacingBefore of each one sets the gap between entries, and one entry's height
                // never changes another's column widths.
                doc.Add(table);
            }
            else
            {
                table = new PdfPTable(2);
                table.HorizontalAlignment = 0; //left
                table.SpacingBefore = 20f;
                table.TotalWidth = 450f;
                table.LockedWidth = true;
                table.SetWidths(new float[] { 2.4f, 5f });
                // OEM02 opens the description with the end customer, which outside OEM02 comes
                // fourth, after installer, labelling and location.
                cell = new PdfPCell(new Paragraph(ft.Translate("ID_ENDKUNDE", LangID), FNormalBoldUnderline));
                cell.VerticalAlignment = 5;
                cell.Border = 0;
                table.AddCell(cell);
                if (!dict.ContainsKey("Fld_Des_EndCustomer") || (dict["Fld_Des_EndCustomer"] == null) ||
                    dict["Fld_Des_EndCustomer"].Trim() == "" ||
                    dict["Fld_Des_EndCustomer"].Trim() == "<null>" ||
                    dict["Fld_Des_EndCustomer"].Trim() == "<empty>")
                {
                    FieldPositioningEvents ce;
                    // "cellTextBox19" is also used for the end-customer field in the non-OEM02
                    // layout, but the two branches exclude each other, so one document holds the
                    // name at most once. The same holds for "cellTextBox4354", "cellTextBox2120",
                    // "cellTextBox21", "cellTextBox2054" and "cellTextBox20". If both branches
                    // could ever run for one document, the fields would share a value.
                    field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTextBox19" + reportType);
                    field.Options = BaseField.MULTILINE; // Setze Eigenschaften für Mehrzeilige Texteingabe
                    field.FontSize = 11; // Schriftgröße reduzieren
                    ce = new FieldPositioningEvents(writer, field.GetTextField());
                    cell = new PdfPCell(new Phrase(""));
                    cell.MinimumHeight = 15f;
                    cell.CellEvent = ce;
                }
                else
                {
                    cell = new PdfPCell(new Phrase(dict["Fld_Des_EndCustomer"]));
                }
                table.AddCell(cell);
                doc.Add(table);
            }

            if (cfgtype != "OEM02")
            {
                table = new PdfPTable(2);
                table.HorizontalAlignment = 0; //left
                table.SpacingBefore = 20f;
                table.TotalWidth = 450f;
                table.LockedWidth = true;
                table.SetWidths(new float[] { 2.4f, 5f });
                // Plant labelling comes second outside OEM02. OEM02 has no labelling entry on
                // these pages; its labelling appears only in the page-one table.
                cell = new PdfPCell(new Paragraph(ft.Translate("ID_ANLAGENBEZ", LangID), FNormalBoldUnderline));
                cell.Border = 0;
                cell.VerticalAlignment = 5;
                table.AddCell(cell);
                if (!dict.ContainsKey("Fld_Des_Labelling") || (dict["Fld_Des_Labelling"] == null) ||
                    dict["Fld_Des_Labelling"].Trim() == "" ||
                    dict["Fld_Des_Labelling"].Trim() == "<null>" ||
                    dict["Fld_Des_Labelling"].Trim() == "<empty>")
                {
                    FieldPositioningEvents ce;
                    // Field "cellTextBox17" exists only in the non-OEM02 layout. It is separate
                    // from the page-one labelling field "cellTextBox2", so an empty
                    // Fld_Des_Labelling yields two independent fields that must each be filled.
                    field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTextBox17" + reportType);
                    field.Options = BaseField.MULTILINE; // Setze Eigenschaften für Mehrzeilige Texteingabe
                    field.FontSize = 11; // Schriftgröße reduzieren
                    ce = new FieldPositioningEvents(writer, field.GetTextField());
                    cell = new PdfPCell(new Phrase(""));
                    cell.MinimumHeight = 15f;
                    cell.CellEvent = ce;
                }
                else
                {
                    cell = new PdfPCell(new Phrase(dict["Fld_Des_Labelling"]));
                }
                table.AddCell(cell);
                doc.Add(table);
            }
            else
            {
                table = new PdfPTable(2);
                table.HorizontalAlignment = 0; //left
                table.SpacingBefore = 20f;
                table.TotalWidth = 450f;
                table.LockedWidth = true;
                table.SetWidths(new float[] { 2.4f, 5f });
                // OEM02 uses the ID_ERRICHTER2 label here but the same Fld_Des_InstallerDesc key
                // as the non-OEM02 layout.
                cell = new PdfPCell(new Paragraph(ft.Translate("ID_ERRICHTER2", LangID), FNormalBoldUnderline));
                cell.Border = 0;
                cell.VerticalAlignment = 5;
                table.AddCell(cell);
                if (!dict.ContainsKey("Fld_Des_InstallerDesc") || (dict["Fld_Des_InstallerDesc"] == null) ||
                    dict["Fld_Des_InstallerDesc"].Trim() == "" ||
                    dict["Fld_Des_InstallerDesc"].Trim() == "<null>" ||
                    dict["Fld_Des_InstallerDesc"].Trim() == "<empty>")
                {
                    FieldPositioningEvents ce;
                    field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTextBox4354" + reportType);
                    field.Options = BaseField.MULTILINE; // Setze Eigenschaften für Mehrzeilige Texteingabe
                    field.FontSize = 11; // Schriftgröße reduzieren
                    ce = new FieldPositioningEvents(writer, field.GetTextField());
                    cell = new PdfPCell(new Phrase(""));
                    cell.MinimumHeight = 15f;
                    cell.CellEvent = ce;
                }
                else
                {
                    cell = new PdfPCell(new Phrase(dict["Fld_Des_InstallerDesc"]));
                }
                table.AddCell(cell);
                doc.Add(table);
            }

            // Location entry, shared by both layouts and always the third description entry.
            table = new PdfPTable(2);
            table.HorizontalAlignment = 0; //left
            table.SpacingBefore = 20f;
            table.TotalWidth = 450f;
            table.LockedWidth = true;
            table.SetWidths(new float[] { 2.4f, 5f });
            cell = new PdfPCell(new Paragraph(ft.Translate("ID_AUFSTELLUNGSORT", LangID), FNormalBoldUnderline));
            cell.VerticalAlignment = 5;
            cell.Border = 0;
            table.AddCell(cell);
            if (!dict.ContainsKey("Fld_Des_Location") || (dict["Fld_Des_Location"] == null) ||
                dict["Fld_Des_Location"].Trim() == "" ||
                dict["Fld_Des_Location"].Trim() == "<null>" ||
                dict["Fld_Des_Location"].Trim() == "<empty>")
            {
                FieldPositioningEvents ce;
                // Location field named "cellTextBox18". The page-one table has no location row, so
                // this is the only place the location can be entered.
                field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTextBox18" + reportType);
                field.Options = BaseField.MULTILINE; // Setze Eigenschaften für Mehrzeilige Texteingabe
                field.FontSize = 11; // Schriftgröße reduzieren
                ce = new FieldPositioningEvents(writer, field.GetTextField());
                cell = new PdfPCell(new Phrase(""));
                cell.MinimumHeight = 15f;
                cell.CellEvent = ce;
            }
            else
            {
                cell = new PdfPCell(new Phrase(dict["Fld_Des_Location"]));
            }
            table.AddCell(cell);
            doc.Add(table);
            if (cfgtype != "OEM02")
            {
                table = new PdfPTable(2);
                table.HorizontalAlignment = 0; //left
                table.SpacingBefore = 20f;
                table.TotalWidth = 450f;
                table.LockedWidth = true;
                table.SetWidths(new float[] { 2.4f, 5f });
                // End customer comes fourth outside OEM02. Page one and this page read the same
                // key, so an empty entry gives two independent fields, "cellTextBox1gasd" and
                // "cellTextBox19".
                cell = new PdfPCell(new Paragraph(ft.Translate("ID_ENDKUNDE", LangID), FNormalBoldUnderline));
                cell.VerticalAlignment = 5;
                cell.Border = 0;
                table.AddCell(cell);
                if (!dict.ContainsKey("Fld_Des_EndCustomer") || (dict["Fld_Des_EndCustomer"] == null) ||
                    dict["Fld_Des_EndCustomer"].Trim() == "" ||
                    dict["Fld_Des_EndCustomer"].Trim() == "<null>" ||
                    dict["Fld_Des_EndCustomer"].Trim() == "<empty>")
                {
                    FieldPositioningEvents ce;
                    field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTextBox19" + reportType);
                    field.Options = BaseField.MULTILINE; // Setze Eigenschaften für Mehrzeilige Texteingabe
                    field.FontSize = 11; // Schriftgröße reduzieren
                    ce = new FieldPositioningEvents(writer, field.GetTextField());
                    cell = new PdfPCell(new Phrase(""));
                    cell.MinimumHeight = 15f;
                    cell.CellEvent = ce;
                }
                else
                {
                    cell = new PdfPCell(new Phrase(dict["Fld_Des_EndCustomer"]));
                }
                table.AddCell(cell);
                doc.Add(table);
            }
            else
            {
                table = new PdfPTable(2);
                table.HorizontalAlignment = 0; //left
                table.SpacingBefore = 20f;
                table.TotalWidth = 450f;
                table.LockedWidth = true;
                table.SetWidths(new float[] { 2.4f, 5f });
                // OEM02's fourth entry is the creation date; outside OEM02 the date comes sixth,
                // after the configuration. The colon is appended after translation.
                cell = new PdfPCell(new Paragraph(ft.Translate("ID_CREATEDATE", LangID) + ":", FNormalBoldUnderline));
                // 4 is Element.ALIGN_TOP, keeping the label at the top edge when the value cell is
                // taller.
                cell.VerticalAlignment = 4;
                cell.Border = 0;
                table.AddCell(cell);
                // Fld_Des_Date is the stored creation date, separate from the generation date
                // printed on the title page.
                if (!dict.ContainsKey("Fld_Des_Date") || (dict["Fld_Des_Date"] == null) ||
                    dict["Fld_Des_Date"].Trim() == "" ||
                    dict["Fld_Des_Date"].Trim() == "<null>" ||
                    dict["Fld_Des_Date"].Trim() == "<empty>")
                {
                    FieldPositioningEvents ce;
                    field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTextBox2120" + reportType);
                    field.Options = BaseField.MULTILINE; // Setze Eigenschaften für Mehrzeilige Texteingabe
                    field.FontSize = 11; // Schriftgröße reduzieren
                    ce = new FieldPositioningEvents(writer, field.GetTextField());
                    cell = new PdfPCell(new Phrase(""));
                    // No minimum height is set on this empty date field, so its row is only as
                    // tall as the label beside it, about one line of text.
                    cell.CellEvent = ce;
                }
                else
                {
                    cell = new PdfPCell(new Phrase(dict["Fld_Des_Date"]));
                }
                table.AddCell(cell);
                doc.Add(table);
            }
            if (cfgtype != "OEM02")
            {
                table = new PdfPTable(2);
                table.HorizontalAlignment = 0; //left
                table.SpacingBefore = 20f;
                table.TotalWidth = 450f;
                table.LockedWidth = true;
                table.SetWidths(new float[] { 2.4f, 5f });
                // Configuration entry, outside OEM02 only. The colon is appended after
                // translation.
                cell = new PdfPCell(new Paragraph(ft.Translate("ID_CONFIGURATION", LangID) + ":", FNormalBoldUnderline));
                cell.VerticalAlignment = 4;
                cell.Border = 0;
                table.AddCell(cell);
                if (!dict.ContainsKey("Fld_Des_Configuration") || (dict["Fld_Des_Configuration"] == null) ||
                    dict["Fld_Des_Configuration"].Trim() == "" ||
                    dict["Fld_Des_Configuration"].Trim() == "<null>" ||
                    dict["Fld_Des_Configuration"].Trim() == "<empty>")
                {
                    FieldPositioningEvents ce;
                    field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTextBox202323" + reportType);
                    field.Options = BaseField.MULTILINE; // Setze Eigenschaften für Mehrzeilige Texteingabe
                    field.FontSize = 11; // Schriftgröße reduzieren
                    ce = new FieldPositioningEvents(writer, field.GetTextField());
                    cell = new PdfPCell(new Phrase(""));
                    cell.CellEvent = ce;
                }
                else
                {
                    cell = new PdfPCell(new Phrase(dict["Fld_Des_Configuration"]));
                }
                table.AddCell(cell);
                doc.Add(table);

                table = new PdfPTable(2);
                table.HorizontalAlignment = 0; //left
                table.SpacingBefore = 20f;
                table.TotalWidth = 450f;
                table.LockedWidth = true;
                table.SetWidths(new float[] { 2.4f, 5f });
                // Creation date, the sixth and last entry before the page break outside OEM02.
                // Like the OEM02 date, its empty field gets no minimum height.
                cell = new PdfPCell(new Paragraph(ft.Translate("ID_CREATEDATE", LangID) + ":", FNormalBoldUnderline));
                cell.VerticalAlignment = 4;
                cell.Border = 0;
                table.AddCell(cell);
                if (!dict.ContainsKey("Fld_Des_Date") || (dict["Fld_Des_Date"] == null) ||
                    dict["Fld_Des_Date"].Trim() == "" ||
                    dict["Fld_Des_Date"].Trim() == "<null>" ||
                    dict["Fld_Des_Date"].Trim() == "<empty>")
                {
                    FieldPositioningEvents ce;
                    field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTextBox2120" + reportType);
                    field.Options = BaseField.MULTILINE; // Setze Eigenschaften für Mehrzeilige Texteingabe
                    field.FontSize = 11; // Schriftgröße reduzieren
                    ce = new FieldPositioningEvents(writer, field.GetTextField());
                    cell = new PdfPCell(new Phrase(""));
                    cell.CellEvent = ce;
                }
                else
                {
                    cell = new PdfPCell(new Phrase(dict["Fld_Des_Date"]));
                }
                table.AddCell(cell);
                doc.Add(table);
                // Non-OEM02 puts its three 200-point blocks on their own page.
                doc.NewPage();

                // neue Seite
                table = new PdfPTable(2);
                table.HorizontalAlignment = 0; //left
                table.SpacingBefore = 20f;
                table.TotalWidth = 450f;
                table.LockedWidth = true;
                table.SetWidths(new float[] { 2.4f, 5f });
                // Function description, the first of three tall entries on the new page, with its
                // label held at the top of the tall value cell.
                cell = new PdfPCell(new Paragraph(ft.Translate("ID_FUNKTIONSBESCHR", LangID), FNormalBoldUnderline));
                cell.VerticalAlignment = 4;
                cell.Border = 0;
                table.AddCell(cell);
                if (!dict.ContainsKey("Fld_Des_FunctionalCharacteristic") || (dict["Fld_Des_FunctionalCharacteristic"] == null) ||
                    dict["Fld_Des_FunctionalCharacteristic"].Trim() == "" ||
                    dict["Fld_Des_FunctionalCharacteristic"].Trim() == "<null>" ||
                    dict["Fld_Des_FunctionalCharacteristic"].Trim() == "<empty>")
                {
                    FieldPositioningEvents ce;
                    field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTextBox21" + reportType);
                    field.Options = BaseField.MULTILINE; // Setze Eigenschaften für Mehrzeilige Texteingabe
                    field.FontSize = 11; // Schriftgröße reduzieren
                    ce = new FieldPositioningEvents(writer, field.GetTextField());
                    cell = new PdfPCell(new Phrase(""));
                    // An empty field gets a 200-point minimum. Stored text in the other branch is
                    // held at exactly 200 points by FixedHeight, however long it is.
                    cell.MinimumHeight = 200f;
                    cell.CellEvent = ce;
                }
                else
                {
                    cell = new PdfPCell(new Phrase(dict["Fld_Des_FunctionalCharacteristic"]));
                    cell.MinimumHeight = 200f;
                    cell.FixedHeight = 200f;
                }
                table.AddCell(cell);
                doc.Add(table);

                table = new PdfPTable(2);
                table.HorizontalAlignment = 0; //left
                table.SpacingBefore = 20f;
                table.TotalWidth = 450f;
                table.LockedWidth = true;
                table.SetWidths(new float[] { 2.4f, 5f });
                // Comment entry outside OEM02. Fld_Des_Desc also fills the 75-point comment row on
                // page one, so empty input gives two separate fields, "cellT55extBox21" and
                // "cellTextBox2054".
                cell = new PdfPCell(new Paragraph(ft.Translate("ID_COMMENTS", LangID) + ":", FNormalBoldUnderline));
                cell.VerticalAlignment = 4;
                cell.Border = 0;
                table.AddCell(cell);
                if (!dict.ContainsKey("Fld_Des_Desc") || (dict["Fld_Des_Desc"] == null) ||
                    dict["Fld_Des_Desc"].Trim() == "" ||
                    dict["Fld_Des_Desc"].Trim() == "<null>" ||
                    dict["Fld_Des_Desc"].Trim() == "<empty>")
                {
                    FieldPositioningEvents ce;
                    field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTextBox2054" + reportType);
                    field.Options = BaseField.MULTILINE; // Setze Eigenschaften für Mehrzeilige Texteingabe
                    field.FontSize = 11; // Schriftgröße reduzieren
                    ce = new FieldPositioningEvents(writer, field.GetTextField());
                    cell = new PdfPCell(new Phrase(""));
                    cell.MinimumHeight = 200f;
                    cell.CellEvent = ce;
                }
                else
                {
                    cell = new PdfPCell(new Phrase(dict["Fld_Des_Desc"]));
                    cell.MinimumHeight = 200f;
                    cell.FixedHeight = 200f;
                }
                table.AddCell(cell);
                doc.Add(table);

                table = new PdfPTable(2);
                table.HorizontalAlignment = 0; //left
                table.SpacingBefore = 20f;
                table.TotalWidth = 450f;
                table.LockedWidth = true;
                table.SetWidths(new float[] { 2.4f, 5f });
                // Hardware entry, the last of the three. Three value cells of at least 200 points
                // each, plus the 20-point gaps between them, take at least 640 points of page
                // height together.
                cell = new PdfPCell(new Paragraph(ft.Translate("ID_HARDWARE", LangID) + ":", FNormalBoldUnderline));
                cell.VerticalAlignment = 4;
                cell.Border = 0;
                table.AddCell(cell);
                if (!dict.ContainsKey("Fld_Des_Hardware") || (dict["Fld_Des_Hardware"] == null) ||
                    dict["Fld_Des_Hardware"].Trim() == "" ||
                    dict["Fld_Des_Hardware"].Trim() == "<null>" ||
                    dict["Fld_Des_Hardware"].Trim() == "<empty>")
                {
                    FieldPositioningEvents ce;
                    field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTextBox20" + reportType);
                    field.Options = BaseField.MULTILINE; // Setze Eigenschaften für Mehrzeilige Texteingabe
                    field.FontSize = 11; // Schriftgröße reduzieren
                    ce = new FieldPositioningEvents(writer, field.GetTextField());
                    cell = new PdfPCell(new Phrase(""));
                    cell.MinimumHeight = 200f;
                    cell.CellEvent = ce;
                }
                else
                {
                    cell = new PdfPCell(new Phrase(dict["Fld_Des_Hardware"]));
                    cell.MinimumHeight = 200f;
                    cell.FixedHeight = 200f;
                }
                table.AddCell(cell);
                doc.Add(table);
            }
            else
            {
                table = new PdfPTable(2);
                table.HorizontalAlignment = 0; //left
                table.SpacingBefore = 20f;
                table.TotalWidth = 450f;
                table.LockedWidth = true;
                table.SetWidths(new float[] { 2.4f, 5f });
                // OEM02 puts the function description as its fifth entry on the same page as the
                // date, instead of on a page of its own.
                cell = new PdfPCell(new Paragraph(ft.Translate("ID_FUNKTIONSBESCHR", LangID), FNormalBoldUnderline));
                cell.VerticalAlignment = 4;
                cell.Border = 0;
                table.AddCell(cell);
                if (!dict.ContainsKey("Fld_Des_FunctionalCharacteristic") || (dict["Fld_Des_FunctionalCharacteristic"] == null) ||
                    dict["Fld_Des_FunctionalCharacteristic"].Trim() == "" ||
                    dict["Fld_Des_FunctionalCharacteristic"].Trim() == "<null>" ||
                    dict["Fld_Des_FunctionalCharacteristic"].Trim() == "<empty>")
                {
                    FieldPositioningEvents ce;
                    field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTextBox21" + reportType);
                    field.Options = BaseField.MULTILINE; // Setze Eigenschaften für Mehrzeilige Texteingabe
                    field.FontSize = 11; // Schriftgröße reduzieren
                    ce = new FieldPositioningEvents(writer, field.GetTextField());
                    cell = new PdfPCell(new Phrase(""));
                    // OEM02 gives the function description 320 points and leaves the rest of the
                    // page empty before the break below.
                    cell.MinimumHeight = 320f;
                    cell.CellEvent = ce;
                }
                else
                {
                    cell = new PdfPCell(new Phrase(dict["Fld_Des_FunctionalCharacteristic"]));
                    cell.MinimumHeight = 320f;
                    cell.FixedHeight = 230f;
                }
                table.AddCell(cell);
                doc.Add(table);

                // In OEM02 hardware and comments move to the next page, each given 320 points.
                doc.NewPage();

                // neue Seite
                table = new PdfPTable(2);
                table.HorizontalAlignment = 0; //left
                table.SpacingBefore = 20f;
                table.TotalWidth = 450f;
                table.LockedWidth = true;
                table.SetWidths(new float[] { 2.4f, 5f });
                // OEM02 hardware entry, opening the page that follows the break.
                cell = new PdfPCell(new Paragraph(ft.Translate("ID_HARDWARE", LangID) + ":", FNormalBoldUnderline));
                cell.VerticalAlignment = 4;
                cell.Border = 0;
                table.AddCell(cell);
                if (!dict.ContainsKey("Fld_Des_Hardware") || (dict["Fld_Des_Hardware"] == null) ||
                    dict["Fld_Des_Hardware"].Trim() == "" ||
                    dict["Fld_Des_Hardware"].Trim() == "<null>" ||
                    dict["Fld_Des_Hardware"].Trim() == "<empty>")
                {
                    FieldPositioningEvents ce;
                    field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTextBox20" + reportType);
                    field.Options = BaseField.MULTILINE; // Setze Eigenschaften für Mehrzeilige Texteingabe
                    field.FontSize = 11; // Schriftgröße reduzieren
                    ce = new FieldPositioningEvents(writer, field.GetTextField());
                    cell = new PdfPCell(new Phrase(""));
                    // An empty hardware field gets 320 points as a minimum; stored text in the
                    // other branch gets 320 points as a fixed height.
                    cell.MinimumHeight = 320f;
                    cell.CellEvent = ce;
                }
                else
                {
                    cell = new PdfPCell(new Phrase(dict["Fld_Des_Hardware"]));
                    cell.MinimumHeight = 320f;
                    cell.FixedHeight = 320f;
                }
                table.AddCell(cell);
                doc.Add(table);

                table = new PdfPTable(2);
                table.HorizontalAlignment = 0; //left
                table.SpacingBefore = 20f;
                table.TotalWidth = 450f;
                table.LockedWidth = true;
                table.SetWidths(new float[] { 2.4f, 5f });
                // OEM02 comment entry, the only place OEM02 shows Fld_Des_Desc, since its page-one
                // table has no comment row. Two cells of at least 320 points plus the 20-point gap
                // between them need at least 660 points of page height.
                cell = new PdfPCell(new Paragraph(ft.Translate("ID_COMMENTS", LangID) + ":", FNormalBoldUnderline));
                cell.VerticalAlignment = 4;
                cell.Border = 0;
                table.AddCell(cell);
                if (!dict.ContainsKey("Fld_Des_Desc") || (dict["Fld_Des_Desc"] == null) ||
                    dict["Fld_Des_Desc"].Trim() == "" ||
                    dict["Fld_Des_Desc"].Trim() == "<null>" ||
                    dict["Fld_Des_Desc"].Trim() == "<empty>")
                {
                    FieldPositioningEvents ce;
                    field = new TextField(writer, new Rectangle(5, 5, 5, 5), "cellTextBox2054" + reportType);
                    field.Options = BaseField.MULTILINE; // Setze Eigenschaften für Mehrzeilige Texteingabe
                    field.FontSize = 11; // Schriftgröße reduzieren
                    ce = new FieldPositioningEvents(writer, field.GetTextField());
                    cell = new PdfPCell(new Phrase(""));
                    cell.MinimumHeight = 320f;
                    cell.CellEvent = ce;
                }
                else
                {
                    cell = new PdfPCell(new Phrase(dict["Fld_Des_Desc"]));
                    cell.MinimumHeight = 320f;
                    cell.FixedHeight = 320f;
                }
                table.AddCell(cell);
                doc.Add(table);
            }
            // The system-component checklist always starts on a new page.
            doc.NewPage();
            // Systemkomponenten
            table = new PdfPTable(1);

            // Full text width, computed as for the partner table, so the grey band runs from
            // margin to margin on any page size.
            table.TotalWidth = doc.Right - doc.Left;
            table.LockedWidth = true;
            cell = new PdfPCell(new Phrase(ft.Translate("ID_SYSTEM_COMPONENTS", LangID), FBigger));
            // A full-width band with a mid-grey background (175) marks the start of the checklist
            // section.
            cell.BackgroundColor = new BaseColor(175, 175, 175);
            table.AddCell(cell);
            doc.Add(table);

            // Checklist heading in the bold underlined 14-point font; the colon is appended after
            // translation.
            par = new Paragraph(ft.Translate("ID_HEAD_CHECK1", LangID) + ":", FBiggerUnderline);
            doc.Add(par);
            // This item paragraph has no font argument, so it is set in iText's default font. 40
            // points above it and a 30-point indent set it off under the heading.
            par = new Paragraph(ft.Translate("ID_HEAD_CHECK2", LangID));
            par.SpacingBefore = 40f;
            par.IndentationLeft = 30f;
            doc.Add(par);
            // Each tick box is placed from writer.GetVerticalPosition(false), the y where the next
            // element would start, read right after the paragraph above was added. The box
            // therefore spans x 440 to 450 and y to y+10, beside the last line of that paragraph.
            // Its name joins "check", that y, the page number and reportType. For y 412.5 on page
            // 3 with reportType "export" the name is "check412.53export". The float is formatted
            // with the current culture, so a comma-decimal culture writes "412,5". In a PDF form,
            // fields with the same name share one value, so two boxes stay independent only while
            // this concatenated text differs.
            RadioCheckField radioCheck00 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(450, writer.GetVerticalPosition(false) + 10, 440, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString() + reportType, "Yes");
            // The light grey (220) fill keeps an unticked box visible on white paper.
            radioCheck00.BackgroundColor = new BaseColor(220, 220, 220);
            // TYPE_CHECK draws a check mark when the box is ticked.
            radioCheck00.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            // CheckField builds the field object from the settings above. "Yes", given in the
            // constructor, is the value the field takes when ticked.
            PdfFormField CB = radioCheck00.CheckField;
            // AddAnnotation attaches the field to the writer's current page. The box must
            // therefore be added before any doc.NewPage. If the doc.Add above moved to a new page,
            // both the y used here and the page number refer to that new page.
            writer.AddAnnotation(CB);
            // Second item. It has no SpacingAfter, so after doc.Add the current y sits right below
            // its last line and the box below can use the same 0 and +10 offsets as the first.
            par = new Paragraph(ft.Translate("ID_HEAD_CHECK3", LangID));
            par.SpacingBefore = 15f;
            par.IndentationLeft = 30f;
            doc.Add(par);
            // For y 500 on page 4 with reportType "export", this box spans y 500 to 510 and is
            // named "check5004export".
            RadioCheckField radioCheck01 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(450, writer.GetVerticalPosition(false) + 10, 440, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString() + reportType, "Yes");
            radioCheck01.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck01.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck01.CheckField;
            writer.AddAnnotation(CB);

            par = new Paragraph(ft.Translate("ID_HEAD_CHECK4", LangID));
            par.SpacingBefore = 15f;
            par.SpacingAfter = 40f;
            par.IndentationLeft = 30f;
            doc.Add(par);
            // This paragraph was added with SpacingAfter 40, and iText applies that spacing as
            // soon as the paragraph is written. The current y is therefore 40 points below its
            // last line. The +40 and +50 offsets lift the box back up beside the text. Change the
            // SpacingAfter and these offsets must change by the same amount.
            RadioCheckField radioCheck1 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(450, writer.GetVerticalPosition(false) + 50, 440, writer.GetVerticalPosition(false) + 40), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString() + reportType, "Yes");
            radioCheck1.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck1.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck1.CheckField;
            writer.AddAnnotation(CB);
            // Device row table. Its six cells fill three rows: the device label and translated
            // type; a blank cell beside the ID_HEAD_IDENT text with its top rule; then two blank
            // cells.
            table = new PdfPTable(2);
            // The two equal columns split 385 points into 192.5 each. The table is left-aligned,
            // so the box at x 440 falls to its right.
            table.TotalWidth = 385f;
            table.LockedWidth = true;
            table.SetWidths(new float[] { 2, 2 });
            table.HorizontalAlignment = 0; //left
            cell = new PdfPCell(new Phrase(ft.Translate("ID_HEAD_DEVICE", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            // "Device Type" is read without a ContainsKey test, so the dictionary must hold this
            // key. Its value is used as a translation key, not printed as stored.
            // "FIRMWARE_UPLOAD_CNT" below is likewise a required key.
            cell = new PdfPCell(new Phrase(ft.Translate(dict["Device Type"], LangID), FNormal));
            cell.Border = 0;
            cell.HorizontalAlignment = 1; //center
            table.AddCell(cell);
            // Blank left cell of the second row, which keeps ID_HEAD_IDENT in the right column,
            // under the value it refers to.
            cell = new PdfPCell(new Phrase(" ", FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 1; //center
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(ft.Translate("ID_HEAD_IDENT", LangID), FNormal));
            // A border value of 1 is Rectangle.TOP, so only a rule above the identification text
            // is drawn.
            cell.Border = 1;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(" ", FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 1; //center
            table.AddCell(cell);
            table.AddCell(cell);
            doc.Add(table);
            // The table above ends with a row of two blank cells below the ID_HEAD_IDENT row. The
            // +15 and +25 offsets lift the box off that trailing row, towards the identification
            // row. Tables built without the trailing blank row use offsets of 0 and +10 instead.
            RadioCheckField radioCheck10 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(450, writer.GetVerticalPosition(false) + 25, 440, writer.GetVerticalPosition(false) + 15), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString() + reportType, "Yes");
            radioCheck10.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck10.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck10.CheckField;
            writer.AddAnnotation(CB);

            // The serial row appears only when the key exists and its value passes the test below;
            // otherwise neither the row nor its tick box is added.
            if (dict.ContainsKey("FIRMWARE_SERIAL"))
            {
                // Unlike the Fld_Des_* fields, this test neither trims nor treats "<null>" as
                // empty; only "" and "<empty>" suppress the serial row. The value must not be
                // null, since Length is read directly.
                if ((dict["FIRMWARE_SERIAL"].Length != 0) && (dict["FIRMWARE_SERIAL"] != "<empty>"))
                {
                    // Same six-cell, three-row shape as the device table, so the box below uses
                    // the same +15 and +25 offsets.
                    table = new PdfPTable(2);
                    table.TotalWidth = 385f;
                    table.LockedWidth = true;
                    table.SetWidths(new float[] { 2, 2 });
                    table.HorizontalAlignment = 0; //left
                    cell = new PdfPCell(new Phrase(ft.Translate("ID_SERIAL", LangID), FNormalBold));
                    cell.Border = 0;
                    cell.HorizontalAlignment = 2; //right
                    table.AddCell(cell);
                    // The serial prints as stored, in FNormal. Unlike the device type it is not
                    // passed through Translate.
                    cell = new PdfPCell(new Phrase(dict["FIRMWARE_SERIAL"], FNormal));
                    cell.Border = 0;
                    cell.HorizontalAlignment = 1; //center
                    table.AddCell(cell);
                    cell = new PdfPCell(new Phrase(" ", FNormalBold));
                    cell.Border = 0;
                    cell.HorizontalAlignment = 1; //center
                    table.AddCell(cell);
                    cell = new PdfPCell(new Phrase(ft.Translate("ID_HEAD_IDENT", LangID), FNormal));
                    cell.Border = 1;
                    cell.HorizontalAlignment = 2; //right
                    table.AddCell(cell);
                    cell = new PdfPCell(new Phrase(" ", FNormalBold));
                    cell.Border = 0;
                    cell.HorizontalAlignment = 1; //center
                    table.AddCell(cell);
                    table.AddCell(cell);
                    doc.Add(table);
                    RadioCheckField radioCheck11 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(450, writer.GetVerticalPosition(false) + 25, 440, writer.GetVerticalPosition(false) + 15), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString() + reportType, "Yes");
                    radioCheck11.BackgroundColor = new BaseColor(220, 220, 220);
                    radioCheck11.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
                    CB = radioCheck11.CheckField;
                    writer.AddAnnotation(CB);
                }
            }

            // The row and its tick box appear only when the key exists. An existing key with an
            // empty value still produces the row.
            if (dict.ContainsKey("CRC Device Config"))
            {
                // Device-config CRC row, built in the same six-cell shape as the device row and
                // followed by a box at the same offsets.
                table = new PdfPTable(2);
                table.TotalWidth = 385f;
                table.LockedWidth = true;
                table.SetWidths(new float[] { 2, 2 });
                table.HorizontalAlignment = 0; //left
                cell = new PdfPCell(new Phrase(ft.Translate("ID_CRC_DEVICE_CFG", LangID), FNormalBold));
                cell.Border = 0;
                cell.HorizontalAlignment = 2; //right
                table.AddCell(cell);
                // Only in TOC mode is the stored value read as decimal and shown in hex. Otherwise
                // the stored text is printed unchanged.
                if (ReportGenerator.IsTOC)
                {
                    uint dev = 0;
                    // TryParse leaves dev at 0 when the text is not a plain unsigned decimal, so a
                    // negative, empty or already-hex value prints as "0". A parsed value prints as
                    // uppercase hex without leading zeros. For example, "305441741" prints as
                    // "1234ABCD" and "255" prints as "FF".
                    uint.TryParse(dict["CRC Device Config"], out dev);
                    cell = new PdfPCell(new Phrase(dev.ToString("X"), FNormal));
                }
                else
                {
                    // Outside TOC mode the stored text prints without parsing, so a value stored
                    // as "305441741" appears as is rather than as 1234ABCD.
                    cell = new PdfPCell(new Phrase(dict["CRC Device Config"], FNormal));
                }
                cell.Border = 0;
                cell.HorizontalAlignment = 1; //center
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(" ", FNormalBold));
                cell.Border = 0;
                cell.HorizontalAlignment = 1; //center
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(ft.Translate("ID_HEAD_IDENT", LangID), FNormal));
                cell.Border = 1;
                cell.HorizontalAlignment = 2; //right
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(" ", FNormalBold));
                cell.Border = 0;
                cell.HorizontalAlignment = 1; //center
                table.AddCell(cell);
                table.AddCell(cell);
                doc.Add(table);
                RadioCheckField radioCheck12 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(450, writer.GetVerticalPosition(false) + 25, 440, writer.GetVerticalPosition(false) + 15), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString() + reportType, "Yes");
                radioCheck12.BackgroundColor = new BaseColor(220, 220, 220);
                radioCheck12.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
                CB = radioCheck12.CheckField;
                writer.AddAnnotation(CB);
            }

            // A parameter CRC stored as "<null>" suppresses the whole row and its tick box. The
            // device-config CRC above has no such test and is shown whenever its key exists.
            if (dict.ContainsKey("CRC Parameter") && dict["CRC Parameter"] != "<null>")
            {
                // Parameter CRC row, with the same six-cell shape and the same TOC conversion as
                // the device-config CRC.
                table = new PdfPTable(2);
                table.TotalWidth = 385f;
                table.LockedWidth = true;
                table.SetWidths(new float[] { 2, 2 });
                table.HorizontalAlignment = 0; //left
                cell = new PdfPCell(new Phrase(ft.Translate("ID_CRC_PARAM", LangID), FNormalBold));
                cell.Border = 0;
                cell.HorizontalAlignment = 2; //right
                table.AddCell(cell);
                if (ReportGenerator.IsTOC)
                {
                    uint para = 0;
                    // Same conversion as the device CRC. A decimal string becomes uppercase hex,
                    // for example "255" becomes "FF", and text that does not parse prints as "0".
                    uint.TryParse(dict["CRC Parameter"], out para);
                    cell = new PdfPCell(new Phrase(para.ToString("X"), FNormal));
                }
                else
                {
                    // Outside TOC mode the stored parameter CRC prints unchanged, as the
                    // device-config CRC does.
                    cell = new PdfPCell(new Phrase(dict["CRC Parameter"], FNormal));
                }
                cell.Border = 0;
                cell.HorizontalAlignment = 1; //center
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(" ", FNormalBold));
                cell.Border = 0;
                cell.HorizontalAlignment = 1; //center
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(ft.Translate("ID_HEAD_IDENT", LangID), FNormal));
                cell.Border = 1;
                cell.HorizontalAlignment = 2; //right
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(" ", FNormalBold));
                cell.Border = 0;
                cell.HorizontalAlignment = 1; //center
                table.AddCell(cell);
                table.AddCell(cell);
                doc.Add(table);
                // Box for the parameter CRC row, at the same +15 and +25 offsets as the other
                // six-cell tables.
                RadioCheckField radioCheck13 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(450, writer.GetVerticalPosition(false) + 25, 440, writer.GetVerticalPosition(false) + 15), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString() + reportType, "Yes");
                radioCheck13.BackgroundColor = new BaseColor(220, 220, 220);
                radioCheck13.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
                CB = radioCheck13.CheckField;
                writer.AddAnnotation(CB);
             }

            // The program CRC row appears only outside TOC mode and is printed exactly as stored,
            // with no hex conversion.
            if (!ReportGenerator.IsTOC)
            {
                if (dict.ContainsKey("CRC Program"))
                {
                    // Program CRC table with only four cells in two rows, ending on the
                    // ID_HEAD_IDENT row instead of a blank row.
                    table = new PdfPTable(2);
                    table.TotalWidth = 385f;
                    table.LockedWidth = true;
                    table.SetWidths(new float[] { 2, 2 });
                    table.HorizontalAlignment = 0; //left
                    cell = new PdfPCell(new Phrase(ft.Translate("ID_CRC_PROG", LangID), FNormalBold));
                    cell.Border = 0;
                    cell.HorizontalAlignment = 2; //right
                    table.AddCell(cell);
                    cell = new PdfPCell(new Phrase(dict["CRC Program"], FNormal));
                    cell.Border = 0;
                    cell.HorizontalAlignment = 1; //center
                    table.AddCell(cell);
                    cell = new PdfPCell(new Phrase(" ", FNormalBold));
                    cell.Border = 0;
                    cell.HorizontalAlignment = 1; //center
                    table.AddCell(cell);
                    cell = new PdfPCell(new Phrase(ft.Translate("ID_HEAD_IDENT", LangID), FNormal));
                    cell.Border = 1;
                    cell.HorizontalAlignment = 2; //right
                    table.AddCell(cell);
                    doc.Add(table);
                    RadioCheckField radioCheck14 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(450, writer.GetVerticalPosition(false) + 10, 440, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString() + reportType, "Yes");
                    radioCheck14.BackgroundColor = new BaseColor(220, 220, 220);
                    radioCheck14.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
                    CB = radioCheck14.CheckField;
                    writer.AddAnnotation(CB);
                }
            }

            // Like the CRC row, the extension device and axis count rows appear only with their key.
            if (dict.ContainsKey("Extension Devices"))
            {
                // Extension-device row, four cells like the program CRC table, with 13 points of
                // space above it to set it off from the CRC rows.
                table = new PdfPTable(2);
                table.TotalWidth = 385f;
                table.LockedWidth = true;
                table.SetWidths(new float[] { 2, 2 });
                table.HorizontalAlignment = 0; //left
                table.SpacingBefore = 13f;
                cell = new PdfPCell(new Phrase(ft.Translate("ID_HEAD_EXT", LangID), FNormalBold));
                cell.Border = 0;
                cell.HorizontalAlignment = 2; //right
                table.AddCell(cell);
                // The value is printed untranslated.
                cell = new PdfPCell(new Phrase(dict["Extension Devices"], FNormal));
                cell.Border = 0;
                cell.HorizontalAlignment = 1; //center
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(" ", FNormalBold));
                cell.Border = 0;
                cell.HorizontalAlignment = 1; //center
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(ft.Translate("ID_HEAD_IDENT", LangID), FNormal));
                cell.Border = 1;
                cell.HorizontalAlignment = 2; //right
                table.AddCell(cell);
                doc.Add(table);
                // For y 260 after the table, this box spans y 260 to 270, level with the bottom of
                // the ID_HEAD_IDENT row just added.
                RadioCheckField radioCheck15 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(450, writer.GetVerticalPosition(false) + 10, 440, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString() + reportType, "Yes");
                radioCheck15.BackgroundColor = new BaseColor(220, 220, 220);
                radioCheck15.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
                CB = radioCheck15.CheckField;
                writer.AddAnnotation(CB);
            }


            // Upload-counter row, written for every report. Like the extension row it has a
            // 13-point gap above it.
            table = new PdfPTable(2);
            table.TotalWidth = 385f;
            table.LockedWidth = true;
            table.SetWidths(new float[] { 2, 2 });
            table.HorizontalAlignment = 0; //left
            table.SpacingBefore = 13f;
            cell = new PdfPCell(new Phrase(ft.Translate("ID_UPLOADCOUNTER", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            // Required key. An absent "FIRMWARE_UPLOAD_CNT" throws KeyNotFoundException before any
            // of this row is added.
            cell = new PdfPCell(new Phrase(dict["FIRMWARE_UPLOAD_CNT"], FNormal));
            cell.Border = 0;
            cell.HorizontalAlignment = 1; //center
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(" ", FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 1; //center
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(ft.Translate("ID_HEAD_IDENT", LangID), FNormal));
            cell.Border = 1;
            cell.HorizontalAlignment = 2; //right
            table.AddCell(cell);
            // This is the fifth cell of a two-column table, so it opens a third row that is never
            // completed. iText lays out only complete rows. The table shows two rows, which is why
            // the tick box below uses the same 0 and +10 offsets as the four-cell tables.
            table.AddCell(cell);
            doc.Add(table);
            RadioCheckField radioCheck16 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(450, writer.GetVerticalPosition(false) + 10, 440, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString() + reportType, "Yes");
            radioCheck16.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck16.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck16.CheckField;
            writer.AddAnnotation(CB);

            // Axis-count row, written only when the key exists; the value prints untranslated.
            if (dict.ContainsKey("Axis Count"))
            {
                table = new PdfPTable(2);
                table.TotalWidth = 385f;
                table.LockedWidth = true;
                table.SetWidths(new float[] { 2, 2 });
                table.HorizontalAlignment = 0; //left
                table.SpacingBefore = 13f;
                cell = new PdfPCell(new Phrase(ft.Translate("ID_AXISCOUNT", LangID), FNormalBold));
                cell.Border = 0;
                cell.HorizontalAlignment = 2; //right
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(dict["Axis Count"], FNormal));
                cell.Border = 0;
                cell.HorizontalAlignment = 1; //center
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(" ", FNormalBold));
                cell.Border = 0;
                cell.HorizontalAlignment = 1; //center
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(ft.Translate("ID_HEAD_IDENT", LangID), FNormal));
                cell.Border = 1;
                cell.HorizontalAlignment = 2; //right
                table.AddCell(cell);
                // As in the upload-counter table, this fifth cell opens a row that is never completed.
                // Only the two complete rows are laid out, and the box below is placed for that
                // height.
                table.AddCell(cell);
                doc.Add(table);
                RadioCheckField radioCheck17 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(450, writer.GetVerticalPosition(false) + 10, 440, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString() + reportType, "Yes");
                radioCheck17.BackgroundColor = new BaseColor(220, 220, 220);
                radioCheck17.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
                CB = radioCheck17.CheckField;
                writer.AddAnnotation(CB);
            }

            // Only OEM02 adds this checklist. The 140-point header is right-aligned and split 1 :
            // 3, giving 35 and 105 points for the ID_OK and ID_TOUCH_UP columns.
            if (cfgtype == "OEM02")
            {
                table = new PdfPTable(2);
                table.TotalWidth = 140f;
                table.LockedWidth = true;
                // 40 points above the column header separate the OEM02 checklist from the counter
                // rows above it.
                table.SpacingBefore = 40f;
                table.HorizontalAlignment = 2; //right
                table.SetWidths(new float[] { 1, 3 });
                cell = new PdfPCell(new Phrase(ft.Translate("ID_OK", LangID), FNormalBold));
                cell.Border = 0;
                cell.HorizontalAlignment = 1; //center
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(ft.Translate("ID_TOUCH_UP", LangID), FNormalBold));
                cell.Border = 0;
                cell.HorizontalAlignment = 0; //left
                table.AddCell(cell);
                doc.Add(table);
                // Each item is a single-column, 480-point table centred on the page. The two boxes
                // for an item are placed at the y reached right after its table is added, so they
                // sit level with its bottom edge.
                table = new PdfPTable(1);
                table.TotalWidth = 480f;
                table.LockedWidth = true;
                table.HorizontalAlignment = 1; //center
                cell = new PdfPCell(new Phrase(ft.Translate("ID_SEW1", LangID), FNormalBold));
                cell.Border = 0;
                cell.HorizontalAlignment = 0; //left
                table.AddCell(cell);
                doc.Add(table);
                // These boxes sit at x 417 to 427 and 465 to 475, matching the 140-point header
                // above. Their names carry no reportType.
                RadioCheckField radioCheck18 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(427, writer.GetVerticalPosition(false) + 10, 417, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
                radioCheck18.BackgroundColor = new BaseColor(220, 220, 220);
                radioCheck18.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
                CB = radioCheck18.CheckField;
                writer.AddAnnotation(CB);
                // The "check1" prefix keeps the right box's name apart from the left box built at
                // the same y.
                RadioCheckField radioCheck19 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(475, writer.GetVerticalPosition(false) + 10, 465, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
                radioCheck19.BackgroundColor = new BaseColor(220, 220, 220);
                radioCheck19.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
                CB = radioCheck19.CheckField;
                writer.AddAnnotation(CB);

                // Second item. Its box pair below is built exactly like the first item's pair,
                // only at the new y.
                table = new PdfPTable(1);
                table.TotalWidth = 480f;
                table.LockedWidth = true;
                table.HorizontalAlignment = 1; //center
                cell = new PdfPCell(new Phrase(ft.Translate("ID_SEW2", LangID), FNormalBold));
                cell.Border = 0;
                cell.HorizontalAlignment = 0; //left
                table.AddCell(cell);
                doc.Add(table);
                // For y 350 on page 5, this left box is named "check3505" and its right partner
                // "check13505"; the names depend only on y and the page number.
                RadioCheckField radioCheck20 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(427, writer.GetVerticalPosition(false) + 10, 417, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
                radioCheck20.BackgroundColor = new BaseColor(220, 220, 220);
                radioCheck20.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
                CB = radioCheck20.CheckField;
                writer.AddAnnotation(CB);
                RadioCheckField radioCheck21 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(475, writer.GetVerticalPosition(false) + 10, 465, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
                radioCheck21.BackgroundColor = new BaseColor(220, 220, 220);
                radioCheck21.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
                CB = radioCheck21.CheckField;
                writer.AddAnnotation(CB);

                // ID_SEW4 is added as a row, but no box pair follows it, so it closes the list as
                // plain text.
                table = new PdfPTable(1);
                table.TotalWidth = 480f;
                table.LockedWidth = true;
                table.HorizontalAlignment = 1; //center
                cell = new PdfPCell(new Phrase(ft.Translate("ID_SEW3", LangID), FNormalBold));
                cell.Border = 0;
                cell.HorizontalAlignment = 0; //left
                table.AddCell(cell);
                doc.Add(table);
                RadioCheckField radioCheck22 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(427, writer.GetVerticalPosition(false) + 10, 417, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
                radioCheck22.BackgroundColor = new BaseColor(220, 220, 220);
                radioCheck22.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
                CB = radioCheck22.CheckField;
                writer.AddAnnotation(CB);
                RadioCheckField radioCheck23 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(475, writer.GetVerticalPosition(false) + 10, 465, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
                radioCheck23.BackgroundColor = new BaseColor(220, 220, 220);
                radioCheck23.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
                CB = radioCheck23.CheckField;
                writer.AddAnnotation(CB);

                table = new PdfPTable(1);
                table.TotalWidth = 480f;
                table.LockedWidth = true;
                table.HorizontalAlignment = 1; //center
                cell = new PdfPCell(new Phrase(ft.Translate("ID_SEW4", LangID), FNormalBold));
                cell.Border = 0;
                cell.HorizontalAlignment = 0; //left
                table.AddCell(cell);
                doc.Add(table);
            }
        }

        /// <summary>
        /// Adds a yes/no checklist of ID_AFTERTEXT1 to 3. Each item is a 600-point, one-column row
        /// followed by a pair of boxes at its bottom edge. Call it with the same writer and
        /// document the constructor wrote to.
        /// </summary>
        public void AfterTextAXIS(PdfWriter writer, Document doc)
        {
            // The 157-point header is right-aligned and split 1 : 3, giving 39.25 points for ID_JA
            // and 117.75 for ID_NEIN, above the box columns at x 650 and 682.
            PdfPTable table = new PdfPTable(2);
            table.TotalWidth = 157f;
            table.LockedWidth = true;
            // 40 points above the header separate this checklist from whatever the caller added
            // last.
            table.SpacingBefore = 40f;
            table.HorizontalAlignment = 2; //right
            table.SetWidths(new float[] { 1, 3 });
            PdfPCell cell = new PdfPCell(new Phrase(ft.Translate("ID_JA", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 1; //center
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(ft.Translate("ID_NEIN", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            // Each item is a single-column, 600-point table centred on the page. After it is added
            // the current y lies just below its last line, and the item's pair of boxes is placed
            // there.
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT1", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            // The box x positions are fixed page coordinates: 650 to 660 and 682 to 692 here. They
            // line up with the ID_JA and ID_NEIN headers only while the page size, the margins and
            // the right-aligned 157-point header table stay as they are. Change any of these and
            // the boxes and header columns drift apart.
            RadioCheckField radioCheck6 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck6.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck6.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            PdfFormField CB = radioCheck6.CheckField;
            writer.AddAnnotation(CB);
            // The right box is built from the same y and page as the left box. It gets the prefix
            // "check1" rather than "check", so the pair on one row has different names. For y
            // 300.5 on page 7 the names are "check300.57" and "check1300.57". Unlike the
            // constructor's boxes, these names carry no reportType.
            RadioCheckField radioCheck7 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(692, writer.GetVerticalPosition(false) + 10, 682, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck7.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck7.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck7.CheckField;
            writer.AddAnnotation(CB);
            // Second item, ID_AFTERTEXT2, built like the first: table first, then the box pair
            // read from the new y.
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT2", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            // Reassigning radioCheck6 and radioCheck7 creates new fields. Annotations already
            // added keep their own field objects, so every row gets its own pair of boxes.
            radioCheck6 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck6.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck6.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck6.CheckField;
            writer.AddAnnotation(CB);
            radioCheck7 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(692, writer.GetVerticalPosition(false) + 10, 682, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck7.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck7.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck7.CheckField;
            writer.AddAnnotation(CB);
            // Third and last item, ID_AFTERTEXT3, which AfterTextAXIS2 also uses as its closing
            // item.
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT3", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            // For y 250 on page 6, the boxes of this row are "check2506" at x 650 and "check12506"
            // at x 682.
            radioCheck6 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck6.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck6.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck6.CheckField;
            writer.AddAnnotation(CB);
            radioCheck7 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(692, writer.GetVerticalPosition(false) + 10, 682, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck7.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck7.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck7.CheckField;
            writer.AddAnnotation(CB);
        }

        /// <summary>
        /// Like AfterTextAXIS, but with items ID_AFTERTEXT14 to 17 followed by ID_AFTERTEXT3, each
        /// with its own yes/no pair.
        /// </summary>
        public void AfterTextAXIS2(PdfWriter writer, Document doc)
        {
            // Same 157-point yes/no header as AfterTextAXIS, right-aligned with 40 points above
            // it, so the boxes at x 650 and 682 fall under the same columns.
            PdfPTable table = new PdfPTable(2);
            table.TotalWidth = 157f;
            table.LockedWidth = true;
            table.SpacingBefore = 40f;
            table.HorizontalAlignment = 2; //right
            table.SetWidths(new float[] { 1, 3 });
            PdfPCell cell = new PdfPCell(new Phrase(ft.Translate("ID_JA", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 1; //center
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(ft.Translate("ID_NEIN", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            // First item, ID_AFTERTEXT14. Each of the five items is a 600-point single-column
            // table followed by its box pair.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT14", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            // Box positions and names follow the AfterTextAXIS pattern: the left box spans x 650
            // to 660 and is named with "check", the right box spans x 682 to 692 and is named with
            // "check1".
            RadioCheckField radioCheck6 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck6.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck6.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            PdfFormField CB = radioCheck6.CheckField;
            writer.AddAnnotation(CB);
            RadioCheckField radioCheck7 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(692, writer.GetVerticalPosition(false) + 10, 682, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck7.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck7.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck7.CheckField;
            writer.AddAnnotation(CB);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            // Second item, ID_AFTERTEXT15, with its box pair placed at the y just below it.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT15", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            radioCheck6 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck6.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck6.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck6.CheckField;
            writer.AddAnnotation(CB);
            radioCheck7 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(692, writer.GetVerticalPosition(false) + 10, 682, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck7.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck7.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck7.CheckField;
            writer.AddAnnotation(CB);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            // Third item, ID_AFTERTEXT16. Each pair is built only after doc.Add, because the y it
            // reads must already include the height of the item row.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT16", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            radioCheck6 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck6.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck6.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck6.CheckField;
            writer.AddAnnotation(CB);
            radioCheck7 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(692, writer.GetVerticalPosition(false) + 10, 682, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck7.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck7.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck7.CheckField;
            writer.AddAnnotation(CB);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            // Fourth item, ID_AFTERTEXT17, the last item found only in this list.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT17", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            radioCheck6 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck6.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck6.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck6.CheckField;
            writer.AddAnnotation(CB);
            radioCheck7 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(692, writer.GetVerticalPosition(false) + 10, 682, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck7.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck7.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck7.CheckField;
            writer.AddAnnotation(CB);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            // The list closes with ID_AFTERTEXT3, the same closing item as AfterTextAXIS.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT3", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            // For y 180 on page 8, the closing pair is named "check1808" and "check11808".
            radioCheck6 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck6.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck6.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck6.CheckField;
            writer.AddAnnotation(CB);
            radioCheck7 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(692, writer.GetVerticalPosition(false) + 10, 682, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck7.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck7.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck7.CheckField;
            writer.AddAnnotation(CB);
        }

        /// <summary>
        /// Adds an OK / not-applicable checklist of ID_AFTERTEXT4 to 7. Its boxes sit at x 591 to
        /// 601 and 650 to 660, under a 227-point header.
        /// </summary>
        public void AfterTextSLS(PdfWriter writer, Document doc)
        {
            // The 227-point header split 1 : 3 gives 56.75 points for ID_OK and 170.25 for
            // ID_NOT_APPLICABLE. The header and boxes stay aligned only while this width and the
            // fixed box x positions change together.
            PdfPTable table = new PdfPTable(2);
            table.TotalWidth = 227f;
            table.LockedWidth = true;
            table.SpacingBefore = 40f;
            table.HorizontalAlignment = 2; //right
            table.SetWidths(new float[] { 1, 3 });
            PdfPCell cell = new PdfPCell(new Phrase(ft.Translate("ID_OK", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 1; //center
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(ft.Translate("ID_NOT_APPLICABLE", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            // First item, ID_AFTERTEXT4, as a 600-point single-column table centred on the page.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT4", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            // The left box gets the prefix "check" and the right one "check1", built from the same
            // y and page, so each row's pair has two distinct names.
            RadioCheckField radioCheck0 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(601, writer.GetVerticalPosition(false) + 10, 591, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck0.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck0.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            PdfFormField CB = radioCheck0.CheckField;
            writer.AddAnnotation(CB);
            // Right box of the pair at x 650 to 660, under the ID_NOT_APPLICABLE column; in the
            // yes/no lists that same x range holds the left box.
            RadioCheckField radioCheck1 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck1.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck1.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck1.CheckField;
            writer.AddAnnotation(CB);
            // Second item, ID_AFTERTEXT5. Every item repeats the same table-then-pair pattern.
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT5", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            // For y 420 on page 3, this left box is named "check4203" and the right one
            // "check14203".
            radioCheck0 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(601, writer.GetVerticalPosition(false) + 10, 591, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck0.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck0.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck0.CheckField;
            writer.AddAnnotation(CB);
            radioCheck1 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck1.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck1.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck1.CheckField;
            writer.AddAnnotation(CB);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            // Third item, ID_AFTERTEXT6.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT6", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            radioCheck0 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(601, writer.GetVerticalPosition(false) + 10, 591, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck0.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck0.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck0.CheckField;
            writer.AddAnnotation(CB);
            radioCheck1 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck1.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck1.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck1.CheckField;
            writer.AddAnnotation(CB);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            // Fourth and last item, ID_AFTERTEXT7, which the SLP, SSX and SLI lists also end with.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT7", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            radioCheck0 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(601, writer.GetVerticalPosition(false) + 10, 591, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck0.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck0.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck0.CheckField;
            writer.AddAnnotation(CB);
            radioCheck1 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck1.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck1.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck1.CheckField;
            writer.AddAnnotation(CB);
        }

        /// <summary>
        /// Same layout as AfterTextSLS, with ID_AFTERTEXT8 inserted after the fifth text: items 4,
        /// 5, 8, 6, 7.
        /// </summary>
        public void AfterTextSLP(PdfWriter writer, Document doc)
        {
            // Same 227-point OK / not-applicable header as AfterTextSLS, so the boxes at x 591 and
            // 650 line up with the same columns.
            PdfPTable table = new PdfPTable(2);
            table.TotalWidth = 227f;
            table.LockedWidth = true;
            table.SpacingBefore = 40f;
            table.HorizontalAlignment = 2; //right
            table.SetWidths(new float[] { 1, 3 });
            PdfPCell cell = new PdfPCell(new Phrase(ft.Translate("ID_OK", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 1; //center
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(ft.Translate("ID_NOT_APPLICABLE", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            // Items 4 and 5 come first, as in AfterTextSLS.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT4", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            // Left box at x 591 to 601 under ID_OK; the names use "check" and "check1" with y and
            // page number, as in the other lists.
            RadioCheckField radioCheck0 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(601, writer.GetVerticalPosition(false) + 10, 591, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck0.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck0.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            PdfFormField CB = radioCheck0.CheckField;
            writer.AddAnnotation(CB);
            RadioCheckField radioCheck1 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck1.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck1.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck1.CheckField;
            writer.AddAnnotation(CB);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT5", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            radioCheck0 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(601, writer.GetVerticalPosition(false) + 10, 591, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck0.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck0.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck0.CheckField;
            writer.AddAnnotation(CB);
            radioCheck1 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck1.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck1.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck1.CheckField;
            writer.AddAnnotation(CB);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            // ID_AFTERTEXT8, placed third, is the item that sets this list apart from
            // AfterTextSLS.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT8", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            radioCheck0 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(601, writer.GetVerticalPosition(false) + 10, 591, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck0.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck0.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck0.CheckField;
            writer.AddAnnotation(CB);
            radioCheck1 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck1.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck1.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck1.CheckField;
            writer.AddAnnotation(CB);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            // Items 6 and 7 close the list, in the same order as in AfterTextSLS.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT6", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            radioCheck0 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(601, writer.GetVerticalPosition(false) + 10, 591, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck0.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck0.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck0.CheckField;
            writer.AddAnnotation(CB);
            radioCheck1 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck1.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck1.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck1.CheckField;
            writer.AddAnnotation(CB);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT7", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            radioCheck0 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(601, writer.GetVerticalPosition(false) + 10, 591, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck0.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck0.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck0.CheckField;
            writer.AddAnnotation(CB);
            radioCheck1 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck1.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck1.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck1.CheckField;
            writer.AddAnnotation(CB);
        }

        /// <summary>
        /// Same layout as AfterTextSLS, with ID_AFTERTEXT9 inserted after the fifth text: items 4,
        /// 5, 9, 6, 7.
        /// </summary>
        public void AfterTextSSX(PdfWriter writer, Document doc)
        {
            // Same OK / not-applicable header and box columns as AfterTextSLS.
            PdfPTable table = new PdfPTable(2);
            table.TotalWidth = 227f;
            table.LockedWidth = true;
            table.SpacingBefore = 40f;
            table.HorizontalAlignment = 2; //right
            table.SetWidths(new float[] { 1, 3 });
            PdfPCell cell = new PdfPCell(new Phrase(ft.Translate("ID_OK", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 1; //center
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(ft.Translate("ID_NOT_APPLICABLE", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            // Items 4 and 5 come first, each followed by its box pair.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT4", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            RadioCheckField radioCheck0 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(601, writer.GetVerticalPosition(false) + 10, 591, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck0.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck0.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            PdfFormField CB = radioCheck0.CheckField;
            writer.AddAnnotation(CB);
            RadioCheckField radioCheck1 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck1.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck1.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck1.CheckField;
            writer.AddAnnotation(CB);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT5", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            radioCheck0 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(601, writer.GetVerticalPosition(false) + 10, 591, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck0.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck0.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck0.CheckField;
            writer.AddAnnotation(CB);
            radioCheck1 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck1.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck1.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck1.CheckField;
            writer.AddAnnotation(CB);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            // ID_AFTERTEXT9, third of five, is the only item not shared with AfterTextSLS.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT9", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            // For y 300 on page 2, this pair is named "check3002" and "check13002".
            radioCheck0 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(601, writer.GetVerticalPosition(false) + 10, 591, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck0.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck0.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck0.CheckField;
            writer.AddAnnotation(CB);
            radioCheck1 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck1.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck1.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck1.CheckField;
            writer.AddAnnotation(CB);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT6", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            radioCheck0 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(601, writer.GetVerticalPosition(false) + 10, 591, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck0.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck0.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck0.CheckField;
            writer.AddAnnotation(CB);
            radioCheck1 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck1.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck1.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck1.CheckField;
            writer.AddAnnotation(CB);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            // Closing item ID_AFTERTEXT7, after item 6.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT7", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            radioCheck0 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(601, writer.GetVerticalPosition(false) + 10, 591, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck0.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck0.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck0.CheckField;
            writer.AddAnnotation(CB);
            radioCheck1 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck1.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck1.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck1.CheckField;
            writer.AddAnnotation(CB);
        }

        /// <summary>
        /// Same layout as AfterTextSLS, with ID_AFTERTEXT10 inserted after the fourth text: items
        /// 4, 10, 5, 6, 7.
        /// </summary>
        public void AfterTextSLI(PdfWriter writer, Document doc)
        {
            // Same OK / not-applicable header as AfterTextSLS, with its 40-point gap above.
            PdfPTable table = new PdfPTable(2);
            table.TotalWidth = 227f;
            table.LockedWidth = true;
            table.SpacingBefore = 40f;
            table.HorizontalAlignment = 2; //right
            table.SetWidths(new float[] { 1, 3 });
            PdfPCell cell = new PdfPCell(new Phrase(ft.Translate("ID_OK", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 1; //center
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(ft.Translate("ID_NOT_APPLICABLE", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT4", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            RadioCheckField radioCheck0 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(601, writer.GetVerticalPosition(false) + 10, 591, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck0.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck0.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            PdfFormField CB = radioCheck0.CheckField;
            writer.AddAnnotation(CB);
            RadioCheckField radioCheck1 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck1.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck1.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck1.CheckField;
            writer.AddAnnotation(CB);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            // ID_AFTERTEXT10 comes second here, directly after item 4 and ahead of item 5.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT10", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            // Its box pair is built at the y below the ID_AFTERTEXT10 row, the same way as every
            // other pair.
            radioCheck0 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(601, writer.GetVerticalPosition(false) + 10, 591, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck0.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck0.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck0.CheckField;
            writer.AddAnnotation(CB);
            radioCheck1 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck1.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck1.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck1.CheckField;
            writer.AddAnnotation(CB);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            // Items 5, 6 and 7 follow in the AfterTextSLS order.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT5", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            radioCheck0 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(601, writer.GetVerticalPosition(false) + 10, 591, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck0.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck0.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck0.CheckField;
            writer.AddAnnotation(CB);
            radioCheck1 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck1.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck1.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck1.CheckField;
            writer.AddAnnotation(CB);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT6", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            radioCheck0 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(601, writer.GetVerticalPosition(false) + 10, 591, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck0.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck0.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck0.CheckField;
            writer.AddAnnotation(CB);
            radioCheck1 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck1.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck1.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck1.CheckField;
            writer.AddAnnotation(CB);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT7", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            radioCheck0 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(601, writer.GetVerticalPosition(false) + 10, 591, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck0.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck0.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck0.CheckField;
            writer.AddAnnotation(CB);
            radioCheck1 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck1.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck1.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck1.CheckField;
            writer.AddAnnotation(CB);
        }

        /// <summary>
        /// Yes/no checklist of ID_AFTERTEXT11 to 13, laid out like AfterTextAXIS, with boxes at x
        /// 650 and 682 under a 157-point header.
        /// </summary>
        public void AfterTextANALOG(PdfWriter writer, Document doc)
        {
            // Same 157-point yes/no header as AfterTextAXIS; only the three item texts differ.
            PdfPTable table = new PdfPTable(2);
            table.TotalWidth = 157f;
            table.LockedWidth = true;
            table.SpacingBefore = 40f;
            table.HorizontalAlignment = 2; //right
            table.SetWidths(new float[] { 1, 3 });
            PdfPCell cell = new PdfPCell(new Phrase(ft.Translate("ID_JA", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 1; //center
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(ft.Translate("ID_NEIN", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            // First item, ID_AFTERTEXT11, a 600-point single-column table centred on the page.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT11", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            // Left box at x 650 to 660 under ID_JA, named "check" plus y and page number.
            RadioCheckField radioCheck6 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck6.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck6.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            PdfFormField CB = radioCheck6.CheckField;
            writer.AddAnnotation(CB);
            // Right box at x 682 to 692 under ID_NEIN, named "check1" plus the same y and page
            // number.
            RadioCheckField radioCheck7 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(692, writer.GetVerticalPosition(false) + 10, 682, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck7.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck7.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck7.CheckField;
            writer.AddAnnotation(CB);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            // Second item, ID_AFTERTEXT12.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT12", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            radioCheck6 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck6.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck6.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck6.CheckField;
            writer.AddAnnotation(CB);
            radioCheck7 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(692, writer.GetVerticalPosition(false) + 10, 682, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck7.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck7.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck7.CheckField;
            writer.AddAnnotation(CB);
            table = new PdfPTable(1);
            table.TotalWidth = 600f;
            table.LockedWidth = true;
            table.HorizontalAlignment = 1; //center
            // Third and last item, ID_AFTERTEXT13.
            cell = new PdfPCell(new Phrase(ft.Translate("ID_AFTERTEXT13", LangID), FNormalBold));
            cell.Border = 0;
            cell.HorizontalAlignment = 0; //left
            table.AddCell(cell);
            doc.Add(table);
            radioCheck6 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(660, writer.GetVerticalPosition(false) + 10, 650, writer.GetVerticalPosition(false)), "check" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck6.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck6.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck6.CheckField;
            writer.AddAnnotation(CB);
            // For y 220 on page 9, this final pair is named "check2209" and "check12209".
            radioCheck7 = new iTextSharp.text.pdf.RadioCheckField(writer, new iTextSharp.text.Rectangle(692, writer.GetVerticalPosition(false) + 10, 682, writer.GetVerticalPosition(false)), "check1" + writer.GetVerticalPosition(false).ToString() + writer.PageNumber.ToString(), "Yes");
            radioCheck7.BackgroundColor = new BaseColor(220, 220, 220);
            radioCheck7.CheckType = iTextSharp.text.pdf.RadioCheckField.TYPE_CHECK;
            CB = radioCheck7.CheckField;
            writer.AddAnnotation(CB);
        }
    }
}
