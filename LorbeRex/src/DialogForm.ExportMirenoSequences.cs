/*
 * Runs the checked steps of the Export and MIRENO send sequences and handles the dialog's report,
 * program-upload and keyboard events. Applybutton_Click is the entry point: it asks SendSeqStart
 * for permission, then picks D_SendSeq, E_SendSeq or P_SendSeq by Config.FormCase. Each sequence
 * moves the status and error pictures beside the checkbox of the step now running, logs translated
 * lines into LogtextBox, calls DataDoc for the work and stops at the first failing step. The
 * report-open handlers take report bytes held on MyParentClass, write them to disk when no
 * matching file exists, and open the file. DialogForm_KeyDown maps shortcuts to menu handlers,
 * with some keys limited by mode.
 */
using System;
using System.Windows.Forms;

using System.IO;
using System.Xml.Schema;
using ConnectionClassLibrary;

namespace LorbeRex
{
    public partial class DialogForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the checked Export steps in screen order: generate export, send PRF, PDF and SMF,
        /// export report, validation report, then validate and save. An unchecked step counts as
        /// passed. A checked step that fails logs its reason, shows the error picture and ends the
        /// run, so no later step runs after a failed earlier one. Any exception goes to the catch
        /// below and gets the same error display.
        /// </summary>
        private void E_SendSeq()
        {
            // E_OK is reset to false before each step and set true only by that step's success or
            // by its unchecked box, so the test after each block sees only that step's outcome.
            bool E_OK = false;
            // E_Result receives the message from the DataDoc calls that have an out parameter; on
            // failure it is logged as is, with no translation.
            string E_Result = "";

            try
            {
                // The status picture stays visible while the run is busy. Both report-open buttons
                // are hidden so that they appear again only for reports this run produces.
                StatuspictureBox.Visible = true;
                E_ExportReportOpen.Visible = false;
                E_ValidationReportOpen.Visible = false;

                int iTop;
                if (E_GenerateExportcheckBox.Checked)
                {
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Generating Export", MyParentClass.languageID) + Environment.NewLine);
                    // Both pictures are moved beside the step's checkbox, five pixels above its
                    // top. Whichever picture is visible at the end therefore marks the step that
                    // was running.
                    ErrorpictureBox.Top = StatuspictureBox.Top =iTop=E_GenerateExportcheckBox.Top-5;
                    // MIRENOExport returns true on success; otherwise its out message is what the
                    // log shows.
                    if(DataDoc.MIRENOExport(out E_Result, false))
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Generating Export done", MyParentClass.languageID) + Environment.NewLine);
                        E_OK = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + E_Result + Environment.NewLine);
                }
                else
                    E_OK = true;
                // Failure path repeated after every step: the busy picture is swapped for the
                // error picture, which already sits beside the failed step, and the method
                // returns.
                if (E_OK == false)
                {
                    ErrorpictureBox.Visible = true;
                    StatuspictureBox.Visible = false;
                    return;
                }

                E_OK = false;
                if (E_SendPRFcheckBox.Checked)
                {
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending PRF Data", MyParentClass.languageID) + Environment.NewLine);
                    ErrorpictureBox.Top = StatuspictureBox.Top = iTop = E_SendPRFcheckBox.Top - 5;
                    // A checked send step with no table loaded ends the run right after its log
                    // line. This return does not touch the picture boxes, so the status picture
                    // stays visible beside this step.
                    if (MyParentClass.PRF == null)
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("No PRF Table loaded !", MyParentClass.languageID) + Environment.NewLine);
                        return;
                    }

                    // SendPRF reports an UploadState. Only Success counts; any other state logs
                    // the fixed failure text rather than a returned message.
                    if (DataDoc.SendPRF(false, false) == DataClass.UploadState.Success)
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending PRF done", MyParentClass.languageID) + Environment.NewLine);
                        E_OK = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending PRF failed !", MyParentClass.languageID) + Environment.NewLine);
                }
                else
                    E_OK = true;
                if (E_OK == false)
                {
                    ErrorpictureBox.Visible = true;
                    StatuspictureBox.Visible = false;
                    return;
                }


                E_OK = false;
                if (E_SendPDFcheckBox.Checked)
                {
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending PDF Data", MyParentClass.languageID) + Environment.NewLine);
                    ErrorpictureBox.Top = StatuspictureBox.Top = iTop = E_SendPDFcheckBox.Top - 5;
                    // Same rule as for PRF: with no PDF table, the run ends after the log line and
                    // the pictures are left as they are.
                    if (MyParentClass.PDF == null)
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("No PDF Table loaded !", MyParentClass.languageID) + Environment.NewLine);
                        return;
                    }

                    // Only UploadState.Success passes this step.
                    if (DataDoc.SendPDF(false, false) == DataClass.UploadState.Success)
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending PDF done", MyParentClass.languageID) + Environment.NewLine);
                        E_OK = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending PDF failed !", MyParentClass.languageID) + Environment.NewLine);
                }
                else
                    E_OK = true;
                if (E_OK == false)
                {
                    ErrorpictureBox.Visible = true;
                    StatuspictureBox.Visible = false;
                    return;
                }

                E_OK = false;
                if (E_SendSMFcheckBox.Checked)
                {
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending SMF Matrix", MyParentClass.languageID) + Environment.NewLine);
                    ErrorpictureBox.Top = StatuspictureBox.Top = iTop = E_SendSMFcheckBox.Top - 5;
                    // With no SMF matrix loaded, the run ends here in the same way as the
                    // missing-table cases above.
                    if (MyParentClass.SMF == null)
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("No SMF Martix loaded !", MyParentClass.languageID) + Environment.NewLine);
                        return;
                    }

                    // Same Success-only rule as the PRF and PDF sends.
                    if (DataDoc.SendSMF(false, false) == DataClass.UploadState.Success)
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending SMF done", MyParentClass.languageID) + Environment.NewLine);
                        E_OK = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending SMF failed !", MyParentClass.languageID) + Environment.NewLine);
                }
                else
                    E_OK = true;
                if (E_OK == false)
                {
                    ErrorpictureBox.Visible = true;
                    StatuspictureBox.Visible = false;
                    return;
                }

                E_OK = false;
                E_Result = "";
                if (E_GenerateExportReportcheckBox.Checked)
                {
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Generating Export Report", MyParentClass.languageID) + Environment.NewLine);
                    ErrorpictureBox.Top = StatuspictureBox.Top = iTop = E_GenerateExportReportcheckBox.Top - 5;

                    // The report type defaults to pdf. Only a selected item whose text is exactly
                    // "Excel" switches it. No selection, or any other text, keeps pdf.
                    LibSMXReport.ReportGenerator.ReportType ReportTypeForExport = LibSMXReport.ReportGenerator.ReportType.pdf;
                    if (E_ExportReportTypecomboBox.SelectedItem != null)
                        if (E_ExportReportTypecomboBox.SelectedItem.ToString() == "Excel")
                            ReportTypeForExport = LibSMXReport.ReportGenerator.ReportType.excel;

                    // On success the export report button becomes visible, so the user can open
                    // the report through E_ExportReportOpen_Click.
                    if (DataDoc.ExportReport(ReportTypeForExport, out E_Result, false, false))
                    {
                        E_ExportReportOpen.Visible = true;
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Generating Export Report done", MyParentClass.languageID) + Environment.NewLine);
                        E_OK = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + E_Result + Environment.NewLine);
                }
                else
                    E_OK = true;
                if (E_OK == false)
                {
                    ErrorpictureBox.Visible = true;
                    StatuspictureBox.Visible = false;
                    return;
                }

                E_OK = false;
                E_Result = "";
                if (E_GenerateReportcheckBox.Checked)
                {
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Generating Report", MyParentClass.languageID) + Environment.NewLine);
                    ErrorpictureBox.Top = StatuspictureBox.Top = iTop = E_GenerateReportcheckBox.Top - 5;

                    // Same selection rule for the validation report's own combo box: pdf unless
                    // the item text is exactly "Excel".
                    LibSMXReport.ReportGenerator.ReportType ReportType = LibSMXReport.ReportGenerator.ReportType.pdf;
                    if (E_ReportTypecomboBox.SelectedItem != null)
                        if (E_ReportTypecomboBox.SelectedItem.ToString() == "Excel")
                            ReportType = LibSMXReport.ReportGenerator.ReportType.excel;

                    // On success the validation report button is shown. On failure the returned
                    // E_Result text is logged.
                    if (DataDoc.Validation(ReportType, out E_Result, false, false))
                    {
                        E_ValidationReportOpen.Visible = true;
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Generating Report done", MyParentClass.languageID) + Environment.NewLine);
                        E_OK = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + E_Result + Environment.NewLine);
                }
                else
                    E_OK = true;
                if (E_OK == false)
                {
                    ErrorpictureBox.Visible = true;
                    StatuspictureBox.Visible = false;
                    return;
                }

                E_OK = false;
                E_Result = "";
                if (E_ValidateSavecheckBox.Checked)
                {
                    ErrorpictureBox.Top = StatuspictureBox.Top = iTop = E_ValidateSavecheckBox.Top - 5;
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Validate and Save Export", MyParentClass.languageID) + Environment.NewLine);
                    // Validate and Save takes no report type, only the out message and a flag.
                    if (DataDoc.MIRENOValidateExport(out E_Result, false))
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Validate and Save done", MyParentClass.languageID) + Environment.NewLine);
                        E_OK = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + E_Result + Environment.NewLine);
                }
                else
                    E_OK = true;
                if (E_OK == false)
                {
                    ErrorpictureBox.Visible = true;
                    StatuspictureBox.Visible = false;
                    return;
                }

                // Reached only when every step passed or was skipped. Both pictures are hidden and
                // success is logged.
                ErrorpictureBox.Visible = false;
                StatuspictureBox.Visible = false;
                LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sequence ended Successfully", MyParentClass.languageID) + Environment.NewLine);

            }
            catch (Exception ex)
            {
                // An exception from any step is logged by its message only. The error picture
                // stays at the position of the step last moved to.
                LogtextBox.AppendText(Jetz + ex.Message + Environment.NewLine);
                ErrorpictureBox.Visible = true;
                StatuspictureBox.Visible = false;
            }
        }
        /// <summary>
        /// Runs the MIRENO sequence in screen order. The steps are save project, send configuration,
        /// PRF, PDF, SMF, MIRENO report, validation report, complete report, and finally the device
        /// lock. The first failing step ends the run, and an unchecked step counts as passed.
        /// </summary>
        private void P_SendSeq()
        {

            // P_OK follows the same per-step reset as E_OK in E_SendSeq: each block below either
            // sets it true or ends the run.
            bool P_OK = false;
            string P_Result = "";

            try
            {
                StatuspictureBox.Visible = true;
                // All three report buttons are hidden together and come back only for reports this
                // run generates.
                P_MIRENOReportOpen.Visible = P_ValidationReportOpen.Visible = P_CompleteReportOpen.Visible = false;

                int iTop;

                if (P_SavecheckBox.Checked)
                {
                    ErrorpictureBox.Top = StatuspictureBox.Top = iTop = P_SavecheckBox.Top - 5;
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Saving Project", MyParentClass.languageID) + Environment.NewLine);
                    // Saving is the first step. On failure its message in P_Result is logged and
                    // the run stops before anything is sent.
                    if (DataDoc.SaveProject(out P_Result, false, false, true))
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Saving Project done", MyParentClass.languageID) + Environment.NewLine);
                        P_OK = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + P_Result + Environment.NewLine);
                }
                else
                    P_OK = true;
                if (P_OK == false)
                {
                    ErrorpictureBox.Visible = true;
                    StatuspictureBox.Visible = false;
                    return;
                }

                P_OK = false;
                if (P_ConfigcheckBox.Checked)
                {
                    ErrorpictureBox.Top = StatuspictureBox.Top = iTop = P_ConfigcheckBox.Top - 5;
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending MIRENO Configuration", MyParentClass.languageID) + Environment.NewLine);
                    // The configuration goes out before the data tables, so a failure here stops
                    // the run before PRF, PDF or SMF are sent.
                    if (DataDoc.MIRENOSendConfig(out P_Result, false))
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending MIRENO Configuration done", MyParentClass.languageID) + Environment.NewLine);
                        P_OK = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + P_Result + Environment.NewLine);
                }
                else
                    P_OK = true;
                if (P_OK == false)
                {
                    ErrorpictureBox.Visible = true;
                    StatuspictureBox.Visible = false;
                    return;
                }


                P_OK = false;
                if (P_SendPRFcheckBox.Checked)
                {
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending PRF data", MyParentClass.languageID) + Environment.NewLine);
                    ErrorpictureBox.Top = StatuspictureBox.Top = iTop = P_SendPRFcheckBox.Top - 5;
                    // With no PRF table, this returns right after the log line and leaves the
                    // picture boxes unchanged, as in E_SendSeq.
                    if (MyParentClass.PRF == null)
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("No PRF Table loaded !", MyParentClass.languageID) + Environment.NewLine);
                        return;
                    }

                    // Only UploadState.Success passes; any other state logs the fixed failure
                    // text.
                    if (DataDoc.SendPRF(false, false) == DataClass.UploadState.Success)
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending PRF done", MyParentClass.languageID) + Environment.NewLine);
                        P_OK = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending PRF failed !", MyParentClass.languageID) + Environment.NewLine);
                }
                else
                    P_OK = true;
                if (P_OK == false)
                {
                    ErrorpictureBox.Visible = true;
                    StatuspictureBox.Visible = false;
                    return;
                }


                P_OK = false;
                if (P_SendPDFcheckBox.Checked)
                {
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending PDF data", MyParentClass.languageID) + Environment.NewLine);
                    ErrorpictureBox.Top = StatuspictureBox.Top = iTop = P_SendPDFcheckBox.Top - 5;
                    // Missing PDF table: same early return with the pictures left as they are.
                    if (MyParentClass.PDF == null)
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("No PDF Table loaded !", MyParentClass.languageID) + Environment.NewLine);
                        return;
                    }

                    if (DataDoc.SendPDF(false, false) == DataClass.UploadState.Success)
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending PDF done", MyParentClass.languageID) + Environment.NewLine);
                        P_OK = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending PDF failed !", MyParentClass.languageID) + Environment.NewLine);
                }
                else
                    P_OK = true;
                if (P_OK == false)
                {
                    ErrorpictureBox.Visible = true;
                    StatuspictureBox.Visible = false;
                    return;
                }

                P_OK = false;
                if (P_SendSMFcheckBox.Checked)
                {
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending SMF Matrix", MyParentClass.languageID) + Environment.NewLine);
                    ErrorpictureBox.Top = StatuspictureBox.Top = iTop = P_SendSMFcheckBox.Top - 5;
                    // Missing SMF matrix: same early return with the pictures left as they are.
                    if (MyParentClass.SMF == null)
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("No SMF Martix loaded !", MyParentClass.languageID) + Environment.NewLine);
                        return;
                    }

                    if (DataDoc.SendSMF(false, false) == DataClass.UploadState.Success)
                    {
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending SMF done", MyParentClass.languageID) + Environment.NewLine);
                        P_OK = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sending SMF failed !", MyParentClass.languageID) + Environment.NewLine);
                }
                else
                    P_OK = true;
                if (P_OK == false)
                {
                    ErrorpictureBox.Visible = true;
                    StatuspictureBox.Visible = false;
                    return;
                }

                P_OK = false;
                P_Result = "";
                if (P_GenerateMIRENOReportcheckBox.Checked)
                {
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Generating MIRENO Report", MyParentClass.languageID) + Environment.NewLine);
                    ErrorpictureBox.Top = StatuspictureBox.Top = iTop = P_GenerateMIRENOReportcheckBox.Top - 5;

                    // Pdf by default; only an item text of exactly "Excel" selects excel.
                    LibSMXReport.ReportGenerator.ReportType ReportType = LibSMXReport.ReportGenerator.ReportType.pdf;
                    if (P_MIRENOReportTypecomboBox.SelectedItem != null)
                        if (P_MIRENOReportTypecomboBox.SelectedItem.ToString() == "Excel")
                            ReportType = LibSMXReport.ReportGenerator.ReportType.excel;

                    // When the complete report is also checked, the MIRENO report is not opened here.
                    // Only the complete report opens automatically at the end, which avoids
                    // opening two reports.
                    if (DataDoc.MIRENOValidation(ReportType, out P_Result, false, false))
                    {
                        // The button is shown whether or not the report is opened automatically,
                        // so the user can still open it by hand later.
                        P_MIRENOReportOpen.Visible = true;
                        if (P_GenerateCompleteReportcheckBox.Checked == false)
                            P_MIRENOReportOpen_Click(null, EventArgs.Empty);
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Generating MIRENO Report done", MyParentClass.languageID) + Environment.NewLine);
                        P_OK = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + P_Result + Environment.NewLine);
                }
                else
                    P_OK = true;
                if (P_OK == false)
                {
                    ErrorpictureBox.Visible = true;
                    StatuspictureBox.Visible = false;
                    return;
                }

                P_OK = false;
                P_Result = "";
                if (P_GenerateReportcheckBox.Checked)
                {
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Generating Report", MyParentClass.languageID) + Environment.NewLine);
                    ErrorpictureBox.Top = StatuspictureBox.Top = iTop = P_GenerateReportcheckBox.Top - 5;

                    // Same pdf-unless-"Excel" rule, read from the validation report's combo box.
                    LibSMXReport.ReportGenerator.ReportType ReportType = LibSMXReport.ReportGenerator.ReportType.pdf;
                    if (P_ReportTypecomboBox.SelectedItem != null)
                        if (P_ReportTypecomboBox.SelectedItem.ToString() == "Excel")
                            ReportType = LibSMXReport.ReportGenerator.ReportType.excel;

                    // Same Validation call as in E_SendSeq, here bound to the P_ controls and
                    // button.
                    if (DataDoc.Validation(ReportType, out P_Result, false, false))
                    {
                        P_ValidationReportOpen.Visible = true;
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Generating Report done", MyParentClass.languageID) + Environment.NewLine);
                        P_OK = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + P_Result + Environment.NewLine);
                }
                else
                    P_OK = true;
                if (P_OK == false)
                {
                    ErrorpictureBox.Visible = true;
                    StatuspictureBox.Visible = false;
                    return;
                }

                P_OK = false;
                P_Result = "";
                if (P_GenerateCompleteReportcheckBox.Checked)
                {
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Generating Complete Report", MyParentClass.languageID) + Environment.NewLine);
                    ErrorpictureBox.Top = StatuspictureBox.Top = iTop = P_GenerateCompleteReportcheckBox.Top - 5;

                    // The complete report comes after the MIRENO and validation reports and is always
                    // opened once it is generated.
                    if (DataDoc.GenerateCompleteReport(out P_Result, false))
                    {
                        // The button is shown, then the report is opened at once through
                        // P_CompleteReportOpen_Click. That handler does nothing when the saved
                        // file name is empty or the file is missing.
                        P_CompleteReportOpen.Visible = true;
                        P_CompleteReportOpen_Click(null, EventArgs.Empty);
                        LogtextBox.AppendText(Jetz + FastTranslate.Translate("Generating Complete Report done", MyParentClass.languageID) + Environment.NewLine);
                        P_OK = true;
                    }
                    else
                        LogtextBox.AppendText(Jetz + P_Result + Environment.NewLine);
                }
                else
                    P_OK = true;
                if (P_OK == false)
                {
                    ErrorpictureBox.Visible = true;
                    StatuspictureBox.Visible = false;
                    return;
                }

                P_OK = false;
                if (P_LockcheckBox.Checked)
                {
                    ErrorpictureBox.Top = StatuspictureBox.Top = iTop = P_LockcheckBox.Top - 5;
                    LogtextBox.AppendText(Jetz + FastTranslate.Translate("Locking device", MyParentClass.languageID) + Environment.NewLine);
                    
                    // The MIRENO lock is used when a configuration is loaded, and the plain lock
                    // otherwise. Both log the same texts.
                    if(MyParentClass.IsConfigLoaded)
                    {
                        // On failure the message in P_Result is not logged; the fixed text below
                        // is written instead.
                        if (DataDoc.MIRENOLockConfigbutton(out P_Result, false))
                        {
                            LogtextBox.AppendText(Jetz + FastTranslate.Translate("Config checked and locked", MyParentClass.languageID) + Environment.NewLine);
                            P_OK = true;
                        }
                        else
                            LogtextBox.AppendText(Jetz + FastTranslate.Translate("Cannot lock the device !", MyParentClass.languageID) + Environment.NewLine);
                    }
                    else
                    {
                        // LockConfigbutton has no out message and returns only success or failure.
                        if (DataDoc.LockConfigbutton(false))
                        {
                            LogtextBox.AppendText(Jetz + FastTranslate.Translate("Config checked and locked", MyParentClass.languageID) + Environment.NewLine);
                            P_OK = true;
                        }
                        else
                            LogtextBox.AppendText(Jetz + FastTranslate.Translate("Cannot lock the device !", MyParentClass.languageID) + Environment.NewLine);
                    }
                }
                else
                    P_OK = true;
                if (P_OK == false)
                {
                    ErrorpictureBox.Visible = true;
                    StatuspictureBox.Visible = false;
                    return;
                }

                // Reached only when every step passed or was skipped.
                ErrorpictureBox.Visible = false;
                StatuspictureBox.Visible = false;
                LogtextBox.AppendText(Jetz + FastTranslate.Translate("Sequence ended Successfully", MyParentClass.languageID) + Environment.NewLine);
            }
            catch (Exception ex)
            {
                // An exception is logged by its message, and the error picture stays beside the
                // step last positioned.
                LogtextBox.AppendText(Jetz + ex.Message + Environment.NewLine);
                ErrorpictureBox.Visible = true;
                StatuspictureBox.Visible = false;
            }
        }
        /// <summary>
        /// Apply button entry point. It locks Apply and the agreement box, applies pending project
        /// edits in Export and MIRENO, asks SendSeqStart for permission, and then runs the sequence
        /// that matches Config.FormCase.
        /// </summary>
        private void Applybutton_Click(object sender, EventArgs e)
        {
            // Both controls stay disabled while the sequence runs and are re-enabled together at
            // the end.
            Applybutton.Enabled = AgreementcheckBox.Enabled = false;

            switch (Config.FormCase)
            {
                case Config.ShowingCase.Export:
                case Config.ShowingCase.MIRENO:
                    // For Export and MIRENO, leaving the project tab is simulated first, so pending
                    // edits on that tab are applied before anything is sent.
                    ProjecttabPage_Leave(sender, e);
                    break;
            }

            // SendSeqStart gets the log box and the agreement box. When it returns false, no
            // sequence runs and only the re-enable line below follows.
            if (SendSeqStart(LogtextBox, AgreementcheckBox))
            {
                // The wait comes after SendSeqStart succeeds and before the first step of any
                // sequence.
                ConnectionClassLibrary.ConnectClass.Wait(500);

                // Device runs D_SendSeq, Export runs E_SendSeq and MIRENO runs P_SendSeq; any
                // other FormCase value runs nothing.
                switch (Config.FormCase)
                {
                    case Config.ShowingCase.Device:
                        D_SendSeq();
                        break;
                    case Config.ShowingCase.Export:
                        E_SendSeq();
                        break;
                    case Config.ShowingCase.MIRENO:
                        P_SendSeq();
                        break;
                }
            }
            // Apply is enabled here even when the agreement box is unchecked.
            // AgreementcheckBox_CheckedChanged ties the two together again at the box's next
            // change.
            Applybutton.Enabled = AgreementcheckBox.Enabled = true;
        }
        /// <summary>
        /// Commits a cell still being edited when the parameters tab is left. It calls the
        /// CellEndEdit handler with the current cell's column and row. When there is no current
        /// cell, nothing happens.
        /// </summary>
        private void ParameterstabPage_Leave(object sender, EventArgs e)
        {
            if (ParametersdataGridView.CurrentCell != null)
                ParametersdataGridView_CellEndEdit(sender, new DataGridViewCellEventArgs(ParametersdataGridView.CurrentCell.ColumnIndex, ParametersdataGridView.CurrentCell.RowIndex));
        }
        private void AgreementcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Apply can be pressed only while the agreement box is checked.
            Applybutton.Enabled = AgreementcheckBox.Checked;
        }

        /// <summary>
        /// Uploads a program file to the device. The device must start, ConnectClass.GotoStop must
        /// be set, and the flash sector must be selected before LoadfileRequest is asked for the
        /// file and its result is uploaded.
        /// </summary>
        private void programToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ConnectionClassLibrary has no PPM_V5 device type:
            // if (ConnectClass.ConnectedDeviceType == ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.PPM_V5)
            //     return;

            if (!DataDoc.StartDevice(true, false))
                return;

            // When GotoStop is not set after StartDevice, the handler ends with no message.
            if (ConnectClass.GotoStop)
            {
                ConnectionClassLibrary.ConnectClass.Wait(1000);

                // The two parts join to "Binary Files|*.CFD100PROG1", which is passed to
                // LoadfileRequest as its first argument.
                string dialogString = "Binary Files|*";
                dialogString += ".CFD100PROG1";
                // The upload happens only when SetFlashSector with DS_SETFLASHSECTOR2 returns
                // true; otherwise the handler ends silently.
                if (ConnectClass.SetFlashSector(ConnectionClassLibrary.ConnectionConfig.Command_Code.DS_SETFLASHSECTOR2))
                {
                    // Boarding receives the translated text before the upload starts.
                    DataDoc.Boarding = FastTranslate.Translate("Sending Program", MyParentClass.languageID);
                    // The value LoadfileRequest returns is passed to Upload with the Config upload
                    // command.
                    ConnectionClassLibrary.ConnectionConfig.Upload_State UploadState = ConnectClass.Upload(DataDoc.LoadfileRequest(dialogString, 0), ConnectionClassLibrary.ConnectionConfig.UploadCommand.Config);

                    // Only a state other than Success is reported, as the translated label
                    // followed by the state's name.
                    if (UploadState != ConnectionClassLibrary.ConnectionConfig.Upload_State.Success)
                        System.Windows.Forms.MessageBox.Show(FastTranslate.Translate("Program Data send state : ", MyParentClass.languageID) + UploadState);
                }
            }
        }
        /// <summary>
        /// Shared handler for lock/unlock checkboxes. The image key follows the checked state of
        /// whichever box raised the event, so the sender must be a CheckBox for the cast to work.
        /// </summary>
        private void LockUnlockcheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
                ((CheckBox)sender).ImageKey = "Lock";
            else
                ((CheckBox)sender).ImageKey = "Unlock";
        }

        /// <summary>
        /// Writes the in-memory validation report to disk when needed and opens it. The first
        /// candidate path is the input file's directory joined with the report file name. If no
        /// file is there, or the file there has different bytes, GetSaveAsPath supplies a path and
        /// the bytes are written to it. An identical file is opened as is. With no report bytes
        /// held, nothing happens.
        /// </summary>
        private void ValidationReportOpen_Click(object sender, EventArgs e)
        {
            if ( MyParentClass.ValidationReport!=null && MyParentClass.ValidationReport.Length > 0)
                try
                {
                    // The directory part and the file name are joined by plain string
                    // concatenation, with nothing added between them.
                    string sFile = MyParentClass.GetDirectoryNameX( MyParentClass.inputFilename) + MyParentClass.ValidationReportFileName;
                    if (File.Exists(sFile) == false)
                    {
                        sFile = LorbeRex.DataClass.GetSaveAsPath(MyParentClass.ValidationReportFileName, MyParentClass.ValidationReportFileName, LorbeRex.DataClass.GetReoprtType(MyParentClass.ValidationReportFileName));
                        // FileMode.Create replaces any file already at the chosen path, and
                        // FileShare.None blocks other opens while the bytes are written.
                        FileStream fs = new FileStream(sFile, FileMode.Create, FileAccess.Write, FileShare.None);
                        fs.Write(MyParentClass.ValidationReport, 0, MyParentClass.ValidationReport.Length);
                        fs.Close();
                    }
                    else
                    {
                        // The existing file is read into memory so it can be compared with the
                        // report bytes held on MyParentClass.
                        FileStream fs1 = new FileStream(sFile, FileMode.Open);
                        byte[] Data = new byte[fs1.Length];
                        fs1.Read(Data, 0, Data.Length);
                        fs1.Close();

                        // For example, a file at the default path that holds other content fails
                        // this comparison. A path is then taken from GetSaveAsPath and written,
                        // instead of the old file being opened.
                        if (LorbeRex.DataClass.ByteArrayCompare(MyParentClass.ValidationReport, Data) == false)
                        {
                            sFile = DataClass.GetSaveAsPath(MyParentClass.ValidationReportFileName, MyParentClass.ValidationReportFileName, DataClass.GetReoprtType(MyParentClass.ValidationReportFileName));
                            FileStream fs = new FileStream(sFile, FileMode.Create, FileAccess.Write, FileShare.None);
                            fs.Write(MyParentClass.ValidationReport, 0, MyParentClass.ValidationReport.Length);
                            fs.Close();
                        }
                    }

                    // Process.Start with a file path opens the file in the program the system
                    // associates with its extension.
                    System.Diagnostics.Process.Start(sFile);
                }
                catch (Exception ex)
                {
                    // Any file or start failure is shown in a warning box; nothing is written to
                    // LogtextBox.
                    System.Windows.Forms.MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
        }
        /// <summary>
        /// Same write-if-needed-then-open steps as ValidationReportOpen_Click, for the export
        /// report bytes and file name. E_SendSeq shows this button after ExportReport succeeds.
        /// </summary>
        private void E_ExportReportOpen_Click(object sender, EventArgs e)
        {
            if (MyParentClass.ExportReport != null && MyParentClass.ExportReport.Length > 0)

                try
                {
                    // The default path is the input file's directory joined directly with the
                    // export report file name.
                    string sFile = MyParentClass.GetDirectoryNameX( MyParentClass.inputFilename) + MyParentClass.ExportReportFileName;
                    if (File.Exists(sFile) == false)
                    {
                        sFile = LorbeRex.DataClass.GetSaveAsPath(MyParentClass.ExportReportFileName, MyParentClass.ExportReportFileName, LorbeRex.DataClass.GetReoprtType(MyParentClass.ExportReportFileName));
                        FileStream fs = new FileStream(sFile, FileMode.Create, FileAccess.Write, FileShare.None);
                        fs.Write(MyParentClass.ExportReport, 0, MyParentClass.ExportReport.Length);
                        fs.Close();
                    }
                    else
                    {
                        FileStream fs1 = new FileStream(sFile, FileMode.Open);
                        byte[] Data = new byte[fs1.Length];
                        fs1.Read(Data, 0, Data.Length);
                        fs1.Close();

                        // An identical file is opened without rewriting it; differing content
                        // leads to a new path from GetSaveAsPath.
                        if (LorbeRex.DataClass.ByteArrayCompare(MyParentClass.ExportReport, Data) == false)
                        {
                            sFile = DataClass.GetSaveAsPath(MyParentClass.ExportReportFileName, MyParentClass.ExportReportFileName, DataClass.GetReoprtType(MyParentClass.ExportReportFileName));
                            FileStream fs = new FileStream(sFile, FileMode.Create, FileAccess.Write, FileShare.None);
                            fs.Write(MyParentClass.ExportReport, 0, MyParentClass.ExportReport.Length);
                            fs.Close();
                        }
                    }

                    System.Diagnostics.Process.Start(sFile);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
        }
        /// <summary>
        /// Same write-if-needed-then-open steps as ValidationReportOpen_Click, here for the MIRENO
        /// validation report. P_SendSeq also calls this directly after the MIRENO report is generated.
        /// </summary>
        private void P_MIRENOReportOpen_Click(object sender, EventArgs e)
        {
            if (MyParentClass.MIRENOValidationReport != null && MyParentClass.MIRENOValidationReport.Length > 0)

                try
                {
                    // The default path is the input file's directory joined with the MIRENO
                    // validation report file name.
                    string sFile = MyParentClass.GetDirectoryNameX( MyParentClass.inputFilename) + MyParentClass.MIRENOValidationReportFileName;
                    if (File.Exists(sFile) == false)
                    {
                        sFile = LorbeRex.DataClass.GetSaveAsPath(MyParentClass.MIRENOValidationReportFileName, MyParentClass.MIRENOValidationReportFileName, LorbeRex.DataClass.GetReoprtType(MyParentClass.MIRENOValidationReportFileName));
                        FileStream fs = new FileStream(sFile, FileMode.Create, FileAccess.Write, FileShare.None);
                        fs.Write(MyParentClass.MIRENOValidationReport, 0, MyParentClass.MIRENOValidationReport.Length);
                        fs.Close();
                    }
                    else
                    {
                        FileStream fs1 = new FileStream(sFile, FileMode.Open);
                        byte[] Data = new byte[fs1.Length];
                        fs1.Read(Data, 0, Data.Length);
                        fs1.Close();

                        // Differing bytes lead to a new path from GetSaveAsPath rather than
                        // overwriting the file at the default path.
                        if (LorbeRex.DataClass.ByteArrayCompare(MyParentClass.MIRENOValidationReport, Data) == false)
                        {
                            sFile = DataClass.GetSaveAsPath(MyParentClass.MIRENOValidationReportFileName, MyParentClass.MIRENOValidationReportFileName, DataClass.GetReoprtType(MyParentClass.MIRENOValidationReportFileName));
                            FileStream fs = new FileStream(sFile, FileMode.Create, FileAccess.Write, FileShare.None);
                            fs.Write(MyParentClass.MIRENOValidationReport, 0, MyParentClass.MIRENOValidationReport.Length);
                            fs.Close();
                        }
                    }

                    // The path opened is whichever one the steps above settled on: the default
                    // path or the one from GetSaveAsPath.
                    System.Diagnostics.Process.Start(sFile);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
        }

        /// <summary>
        /// Opens the complete report that GenerateCompleteReport saved under its chosen path.
        /// </summary>
        private void P_CompleteReportOpen_Click(object sender, EventArgs e)
        {
            // Does nothing when the file name is empty or no file exists at that path. Unlike the
            // other open handlers, it never writes a file; it only opens one that is already
            // there.
            if (!string.IsNullOrEmpty(MyParentClass.MIRENOCompleteReportFileName) && File.Exists(MyParentClass.MIRENOCompleteReportFileName))
                try
                {
                    System.Diagnostics.Process.Start(MyParentClass.MIRENOCompleteReportFileName);
                }
                catch (Exception ex)
                {
                    // A start failure shows as a warning box, like in the other open handlers.
                    System.Windows.Forms.MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
        }

        /// <summary>
        /// The MIRENO batch options are stored with the package that Validate and Save writes, so
        /// they can be edited only while that step is chosen.
        /// </summary>
        private void E_ValidateSavecheckBox_CheckedChanged(object sender, EventArgs e)
        {
            MIRENOSettingsgroupBox.Enabled = E_ValidateSavecheckBox.Checked;
        }

        /// <summary>
        /// The report type and the complete report follow the MIRENO report option.
        /// </summary>
        private void MIRENOGenerateMIRENOReportcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking disables both dependent controls but does not change their values, so a
            // checked complete-report box stays checked.
            MIRENOGenerateMIRENOReportcomboBox.Enabled = MIRENOGenerateCompleteReportcheckBox.Enabled = MIRENOGenerateMIRENOReportcheckBox.Checked;
        }

        private void ParametersdataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Pressing Enter in the parameters grid runs the dirty-state handler, with
            // EventArgs.Empty as its arguments.
            if (e.KeyCode == Keys.Return)
                ParametersdataGridView_CurrentCellDirtyStateChanged(sender, EventArgs.Empty);
        }

        private void DialogForm_Shown(object sender, EventArgs e)
        {
            // Shown is meant to run once; Mono raises it on every Show, which would recurse here.
            Shown -= DialogForm_Shown;
            // The form is hidden and then shown again with the main window as owner.
            // RefreshWindowsOwner runs after the owner is set.
            this.Hide();
            Show(MyParentClass.MainWindow());
            RefreshWindowsOwner();
        }
        /// <summary>
        /// F-key and Alt+X shortcuts work in every mode. Editing shortcuts work only in Export and
        /// MIRENO, and Ctrl+O only in MIRENO. Each match suppresses the key press, so the focused control
        /// does not also handle it.
        /// </summary>
        private void DialogForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData carries the key together with its modifiers, so each test is an exact match.
            // For example, Shift+F5 gives F5|Shift, which fails the plain F5 test and runs only
            // the stop handler.
            if (e.KeyData == Keys.F9)
            {
                settingsToolStripMenuItem_Click(sender, e);
                e.SuppressKeyPress = true;
            }

            if (e.KeyData == Keys.F10)
            {
                connectToolStripMenuItem_Click(sender, e);
                e.SuppressKeyPress = true;
            }

            if (e.KeyData == Keys.F11)
            {
                disconnectToolStripMenuItem_Click(sender, e);
                e.SuppressKeyPress = true;
            }

            if (e.KeyData == Keys.F5)
            {
                runToolStripMenuItem_Click(sender, e);
                e.SuppressKeyPress = true;
            }

            // Matches only Shift+F5 with no other modifier, so it never runs together with the
            // plain F5 test above.
            if (e.KeyData == (Keys.F5 | Keys.Shift))
            {
                stopToolStripMenuItem_Click(sender, e);
                e.SuppressKeyPress = true;
            }

            if (e.KeyData == Keys.F4)
            {
                diagnosisToolStripMenuItem_Click(sender,e);
                e.SuppressKeyPress = true;
            }

            if (e.KeyData == Keys.F3)
            {
                scopeToolStripMenuItem_Click(sender,e);
                e.SuppressKeyPress = true;
            }

            // Alt+X exits in every mode, as the F-keys do.
            if (e.KeyData == (Keys.X | Keys.Alt))
            {
                exitToolStripMenuItem_Click(sender, e);
                e.SuppressKeyPress = true;
            }

            // Ctrl+S and Ctrl+Shift+S differ only by the Shift flag, so each press runs just one
            // of the two save handlers.
            switch (Config.FormCase)
            {
                case Config.ShowingCase.Export:
                case Config.ShowingCase.MIRENO:
                    if (e.KeyData == (Keys.S | Keys.Control))
                    {
                        saveToolStripMenuItem_Click(sender, e);
                        e.SuppressKeyPress = true;
                    }
                    if (e.KeyData == (Keys.S | Keys.Control | Keys.Shift))
                    {
                        saveAsToolStripMenuItem_Click(sender, e);
                        e.SuppressKeyPress = true;
                    }
                    if (e.KeyData == (Keys.Z | Keys.Control))
                    {
                        undoSelectedToolStripMenuItem_Click(sender, e);
                        e.SuppressKeyPress = true;
                    }
                    if (e.KeyData == (Keys.F2))
                    {
                        changeValueToolStripMenuItem_Click(sender, e);
                        e.SuppressKeyPress = true;
                    }
                    if (e.KeyData == (Keys.A | Keys.Control))
                    {
                        selectAllToolStripMenuItem_Click(sender, e);
                        e.SuppressKeyPress = true;
                    }                    
                    break;
            }

            // A second switch keeps Ctrl+O to MIRENO mode. In Export and Device mode the key press
            // is not suppressed and reaches the focused control.
            switch (Config.FormCase)
            {
                case Config.ShowingCase.MIRENO:
                    if (e.KeyData == (Keys.O | Keys.Control))
                    {
                        openToolStripMenuItem_Click(sender, e);
                        e.SuppressKeyPress = true;
                    }
                    break;
            }
        }
    }
}
