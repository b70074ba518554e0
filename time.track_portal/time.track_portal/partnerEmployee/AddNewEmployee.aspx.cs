/*
 * Fills the employee edit page from one stored employee row and from the related tables shown in
 * its grids. LoadEmployeeDetails records an audit entry and copies personal fields into controls.
 * It then chooses between the employee's own hours-package and mobile/portal parameter rows and
 * the global TimeTrackLogic.Logic.Parameters.ParametersDto values. It binds each related
 * DataTable, kept in a page field, to its grid, and shows the current month's hours-package
 * balance, inserting a computed row when none exists. Most queries use the page field idEmployee,
 * while the photo and the balance use the id argument. One outer catch logs the first unhandled
 * failure and stops the load.
 */
using System;
using System.Web.UI.WebControls;
using System.Data;
using System.IO;
using System.Linq;
using System.Drawing.Imaging;
using System.Web.UI.HtmlControls;
using DevExpress.Web;
using time.track.logic;
using time.track.utils.Shared;
using System.Data.SqlClient;
using System.Windows.Markup;
using System.Web.UI;
using System.Web;
using System.Security.Policy;

public partial class AddNewEmployee : BasePageExtended
{
    /// <summary>
    /// Copies drEmpDetail into the page and binds every related grid in a fixed order: audit entry,
    /// personal fields, hours-package settings, mobile/portal parameters, flags, photo, grids,
    /// hours-package balance, and then the dependent checkbox handlers. The row must contain every
    /// column read here, because indexing a missing column throws ArgumentException. Most queries
    /// use the page field idEmployee, so it must already be set; the photo lookup and the balance
    /// calls use id instead. As side effects it fills the page fields numberEmployee, pin,
    /// idDepartmentMine, idRfidCard, photo and the dt tables behind the grids.
    /// </summary>
    private void LoadEmployeeDetails(DataRow drEmpDetail, string id)
    {
        // Everything sits in one try block. The first exception that no inner block catches, such
        // as Convert.ToDateTime on a DBNull date or Guid.Parse on a bad department id, is logged
        // with an empty message, and every control after that point keeps its previous value. Only
        // a few steps catch their own errors and let the load go on: the public function join
        // date, four flags, work city, regime, photo, RFID card and the current-month total.
        try
        {

            // Publishes the employee's department as the focused node of the department tree held
            // in TimeTrackLogic.Logic.EmployeeDetails. This runs first, so an idDepartment that is
            // not a GUID makes Guid.Parse throw and nothing else on the page is loaded. A DBNull
            // value also fails here, because its ToString is empty.
            TimeTrackLogic.Logic.EmployeeDetails.TreeDepartmentFocused = new time.track.logic.Dtos.TreeDto() { Id = Guid.Parse(drEmpDetail["idDepartment"].ToString()), Name = drEmpDetail["department"].ToString() };
            // The four audit texts differ only in the language key passed to Shared.Rm_GetString:
            // each is that language's label, a space, and the employee name. String.Format
            // receives the already joined text and no arguments, so it adds nothing further.
            String audPT = String.Format(Shared.Rm_GetString("Employee", "PT") + " " + drEmpDetail["name"].ToString());
            String audEN = String.Format(Shared.Rm_GetString("Employee", "EN") + " " + drEmpDetail["name"].ToString());
            String audFR = String.Format(Shared.Rm_GetString("Employee", "FR") + " " + drEmpDetail["name"].ToString());
            String audES = String.Format(Shared.Rm_GetString("Employee", "ES") + " " + drEmpDetail["name"].ToString());

            // The audit entry is written before any field is read, with a fixed audit type id, the
            // four texts, the current user's IdUsers and the source "Portal". It is therefore
            // stored even when a later step fails and the outer catch ends the load.
            TimeTrackLogic.Logic.Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b856", audPT, audEN, audFR, audES, TimeTrackLogic.Logic.EmployeeDetails.User.IdUsers.ToString(), "Portal");

            ASPxTextBoxNumberProfessionalSituation.Text = drEmpDetail["numberProfessionalSituation"].ToString();
            ASPxTextBoxProfessionalSituation.Text = drEmpDetail["professionalSituation"].ToString();
            // publicFunctionJoinDate is the only date in this block with its own guard. If the
            // value cannot be converted (DBNull, for example, makes Convert.ToDateTime throw
            // InvalidCastException), the edit shows SharedUtils.GetMinimunDate instead of the load
            // being abandoned.
            try
            {
                ASPxDateEditPublicFunctionJoinDate.Date = Convert.ToDateTime(drEmpDetail["publicFunctionJoinDate"]);
            }
            catch
            {
                ASPxDateEditPublicFunctionJoinDate.Date = SharedUtils.GetMinimunDate();
            }

            // The employee number is kept in the page field numberEmployee in addition to being
            // shown in the text box.
            numberEmployee = drEmpDetail["number"].ToString();
            ASPxTextBoxNumber.Text = drEmpDetail["number"].ToString();
            ASPxTextBoxName.Text = drEmpDetail["name"].ToString();
            ASPxMemoNotes.Text = drEmpDetail["notes"].ToString();
            // Only the birth date is trimmed to its date part with .Date; the join, exit and A1
            // dates keep any time part. None of these four dates is guarded, so a DBNull in any of
            // them throws, and the outer catch ends the load with everything below left unfilled.
            ASPxDateEditDateBirth.Date = Convert.ToDateTime(drEmpDetail["dateBirth"]).Date;
            ASPxDateEditEntryDate.Date = Convert.ToDateTime(drEmpDetail["joinDate"]);
            ASPxDateEditExitDate.Date = Convert.ToDateTime(drEmpDetail["exitDate"]);
            ASPxDateEditA1.Date = Convert.ToDateTime(drEmpDetail["a1"]);
            // CheckZeroValueAndCorrect is applied only to the identity, passport and fiscal
            // numbers; the other text fields are copied exactly as stored, with DBNull showing as
            // an empty box.
            ASPxTextBoxIdentityTicket.Text = CheckZeroValueAndCorrect(drEmpDetail["identityTicket"].ToString());
            ASPxTextBoxIdentityTicket2.Text = CheckZeroValueAndCorrect(drEmpDetail["passportNumber"].ToString());
            // The place, nationality, passport country, country, city and academic degree combos
            // are matched by the item's display text, not by an id. IndexOfText gives -1 when no
            // item has exactly that text, and a SelectedIndex of -1 leaves the combo with nothing
            // selected instead of failing.
            ASPxComboBoxIdentityTicketPlace.SelectedIndex = ASPxComboBoxIdentityTicketPlace.Items.IndexOfText(drEmpDetail["identityTicketCityName"].ToString());
            ASPxTextBoxFiscalNumber.Text = CheckZeroValueAndCorrect(drEmpDetail["fiscalNumber"].ToString());
            ASPxMemoAddress.Text = drEmpDetail["address"].ToString();
            ASPxTextBoxPostalCode.Text = drEmpDetail["postalCode"].ToString();
            ASPxTextBoxHousePhone.Text = drEmpDetail["personalHousePhone"].ToString();
            ASPxTextBoxPersonalEmail.Text = drEmpDetail["personalEmail"].ToString();
            // The stored gender, deficiency and marital status codes are used directly as item
            // positions: a stored 0 selects the first radio item and a stored 2 the third. The
            // item order in the markup must therefore match the stored codes. A DBNull makes
            // Convert.ToInt32 throw and ends the load.
            ASPxRadioButtonListGender.SelectedIndex = Convert.ToInt32(drEmpDetail["gender"]);
            ASPxRadioButtonListDeficient.SelectedIndex = Convert.ToInt32(drEmpDetail["deficiency"]);
            ASPxRadioButtonListMaritalStatus.SelectedIndex = Convert.ToInt32(drEmpDetail["maritalStatus"]);
            // Age is whole years from the birth date to now. Length of service is years from the
            // join date to the stored exit date, not to today. Both are computed by
            // Utils.CalculateYearsToDate, and the + "" turns each number into label text.
            ASPxLabelAgeShow.Text = Utils.CalculateYearsToDate(Convert.ToDateTime(drEmpDetail["dateBirth"]), DateTime.Now) + "";
            ASPxLabelServiceShow.Text = Utils.CalculateYearsToDate(Convert.ToDateTime(drEmpDetail["joinDate"]), Convert.ToDateTime(drEmpDetail["exitDate"])) + "";
            ASPxDateEditIdentityTicketDate.Date = Convert.ToDateTime(drEmpDetail["identityTicketDate"]);
            ASPxComboBoxNationality.SelectedIndex = ASPxComboBoxNationality.Items.IndexOfText(drEmpDetail["nationalityName"].ToString());
            ASPxComboBoxPassportCountry.SelectedIndex = ASPxComboBoxPassportCountry.Items.IndexOfText(drEmpDetail["passportCountryName"].ToString());
            ASPxComboBoxCountry.SelectedIndex = ASPxComboBoxCountry.Items.IndexOfText(drEmpDetail["countryName"].ToString());
            ASPxTextBoxSocialSecurity.Text = drEmpDetail["socialSecurity"].ToString();
            // The stored password value is shown in the PIN box and also copied into the page
            // field pin, which is separate from whatever the box later holds.
            ASPxTextBoxPin.Text = drEmpDetail["password"].ToString();
            pin = drEmpDetail["password"].ToString();
            // DBNull.ToString() gives an empty string, so a missing dependence or vigilant count
            // shows as 0 instead of throwing. Non-empty text that is not a number still makes
            // Convert.ToInt32 throw.
            ASPxSpinEditDependenceNumber.Value = drEmpDetail["dependenceNumber"].ToString() != "" ? Convert.ToInt32(drEmpDetail["dependenceNumber"]) : 0;
            ASPxSpinEditChilds.Value = drEmpDetail["vigilantNumber"].ToString() != "" ? Convert.ToInt32(drEmpDetail["vigilantNumber"]) : 0;
            ASPxTextBoxDeviceName.Text = drEmpDetail["deviceName"].ToString();
            // When no device name is stored, one is derived for display from the first and last
            // space-separated words of the full name: a four-word name "A B C D" gives "A D", and
            // a one-word name is used unchanged. Only the text box is set here; nothing is written
            // back to the row.
            if (ASPxTextBoxDeviceName.Text == string.Empty)
            {
                string fullName = drEmpDetail["name"].ToString();
                string[] nameSplitted = fullName.Split(' ');
                if (nameSplitted.Length > 1)
                {
                    ASPxTextBoxDeviceName.Text = nameSplitted[0] + " " + nameSplitted[nameSplitted.Length - 1];
                }
                else
                {
                    ASPxTextBoxDeviceName.Text = fullName;
                }
            }
            ASPxTextBoxDeviceNumber.Text = drEmpDetail["deviceNumber"].ToString();
            // These three strings collect the localized day names shown as the closed text of the
            // positive-days, negative-days and extra-hours-accumulation dropdowns. They start
            // empty, so a dropdown whose list is not found, or has no days selected, shows no
            // text.
            string diasPos = "";
            string diasNeg = "";
            string diasParaAcumularHE = "";


            // Employee-specific package-hours rows are used only when
            // differentPackageHoursConfigurations is true and at least one row exists. Otherwise
            // the else branch fills the same controls from the global ParametersDto, so a checked
            // box with no rows still shows the global values. The rows are fetched with the page
            // field idEmployee, not the id argument.
            ASPxCheckBoxPackageDiffer.Checked = Convert.ToBoolean(drEmpDetail["differentPackageHoursConfigurations"]);
            DataTable dtPackageHours = DbMethods.getEmployeesPackageHours(idEmployee);
            if (ASPxCheckBoxPackageDiffer.Checked && dtPackageHours.Rows.Count > 0)
            {
                // Each row is a name/value pair. The switch compares names exactly and
                // case-sensitively, so a stored name that differs only in case, or that is
                // unknown, matches no case and is skipped without error. Three names here begin
                // with a capital H, and the stored names must match that casing. Rows are applied
                // in table order, so if a name repeats, the later value overwrites a single
                // control.
                for (int i = 0; i < dtPackageHours.Rows.Count; i++)
                {
                    string name = dtPackageHours.Rows[i]["name"].ToString();
                    switch (name)
                    {
                        // Day lists are stored as a string of day digits and decoded by a
                        // substring test. Digits 1 to 7 select items 0 to 6 (Sunday to Saturday)
                        // and 8 selects item 7 (Holiday); order and separators do not matter. For
                        // example, "2,3,4,5,6" selects Monday to Friday and appends the localized
                        // "Monday; Tuesday; Wednesday; Thursday; Friday; ". The list must hold at
                        // least eight items in that order.
                        case "hourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours":
                            // The list box sits inside the dropdown's template, so it is reached
                            // with FindControl by its ID. If it is not found, this block is
                            // skipped and both the selection and the summary stay empty.
                            ASPxListBox listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours = (ASPxListBox)ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.FindControl("listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours");
                            if (listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours != null)
                            {
                                string tmp = dtPackageHours.Rows[i]["value"].ToString();
                                if (tmp.Contains("1"))
                                {
                                    // Every day sets Selected explicitly in both branches, so a
                                    // selection left from an earlier load is cleared when its
                                    // digit is absent from the stored string.
                                    listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[0].Selected = true;
                                    diasParaAcumularHE += time.track.logic.Resources.Localization.Resx.Sunday + "; ";
                                }
                                else
                                {
                                    listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[0].Selected = false;
                                }


                                if (tmp.Contains("2"))
                                {
                                    listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[1].Selected = true;
                                    diasParaAcumularHE += time.track.logic.Resources.Localization.Resx.Monday + "; ";
                                }
                                else
                                {
                                    listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[1].Selected = false;
                                }

                                if (tmp.Contains("3"))
                                {
                                    listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[2].Selected = true;
                                    diasParaAcumularHE += time.track.logic.Resources.Localization.Resx.Tuesday + "; ";
                                }
                                else
                                {
                                    listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[2].Selected = false;
                                }


                                if (tmp.Contains("4"))
                                {
                                    listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[3].Selected = true;
                                    diasParaAcumularHE += time.track.logic.Resources.Localization.Resx.Wednesday + "; ";
                                }
                                else
                                {
                                    listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[3].Selected = false;
                                }

                                if (tmp.Contains("5"))
                                {
                                    listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[4].Selected = true;
                                    diasParaAcumularHE += time.track.logic.Resources.Localization.Resx.Thursday + "; ";
                                }
                                else
                                {
                                    listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[4].Selected = false;
                                }

                                if (tmp.Contains("6"))
                                {
                                    listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[5].Selected = true;
                                    diasParaAcumularHE += time.track.logic.Resources.Localization.Resx.Friday + "; ";
                                }
                                else
                                {
                                    listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[5].Selected = false;
                                }

                                if (tmp.Contains("7"))
                                {
                                    listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[6].Selected = true;
                                    diasParaAcumularHE += time.track.logic.Resources.Localization.Resx.Saturday + "; ";
                                }
                                else
                                {
                                    listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[6].Selected = false;
                                }

                                if (tmp.Contains("8"))
                                {
                                    listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[7].Selected = true;
                                    diasParaAcumularHE += time.track.logic.Resources.Localization.Resx.Holiday + "; ";
                                }
                                else
                                {
                                    listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[7].Selected = false;
                                }
                            }
                            break;
                        // Boolean rows go through Convert.ToBoolean on the raw value. It accepts
                        // "True"/"False" text or a boolean, but throws on text such as "1", which
                        // ends the load. The employee parameter rows further down are read with
                        // Utils.GetBoolFromString instead.
                        case "hoursPackageAutomaticallyApproved":
                            ASPxCheckBoxAutoApprove.Checked = Convert.ToBoolean(dtPackageHours.Rows[i]["value"]);
                            break;
                        case "hourPackageUseAutomaticallyDelays":
                            ASPxCheckBoxAutoUsePackageDelays.Checked = Convert.ToBoolean(dtPackageHours.Rows[i]["value"]);
                            break;
                        case "hoursPackageNegativeValues":
                            ASPxCheckBoxNegativeValues.Checked = Convert.ToBoolean(dtPackageHours.Rows[i]["value"]);
                            break;
                        case "hourPackagePermitDiscountEffectiveWorkLessThanExpectedWork":
                            ASPxCheckBoxPermitDiscount.Checked = Convert.ToBoolean(dtPackageHours.Rows[i]["value"]);
                            break;
                        case "hourPackageUseAutomaticallyAbsences":
                            ASPxCheckBoxAutoUsePackage.Checked = Convert.ToBoolean(dtPackageHours.Rows[i]["value"]);
                            break;
                        case "hourPackagePermitDiscountFullDayOfAbsence":
                            ASPxCheckBoxPermitDiscountFullDay.Checked = Convert.ToBoolean(dtPackageHours.Rows[i]["value"]);
                            break;
                        // Some name-to-control pairings are not worded alike.
                        // HourPackageMaxMonthPass fills ASPxSpinEditMinMonth,
                        // HourPackageMaxMonthMinutes fills ASPxSpinEditMaxValue,
                        // HourPackageMaxDayMinutes fills ASPxSpinEditMaxTime, and
                        // hourPackageMinDayMinutes fills ASPxSpinEditMinTime; the else branch uses
                        // the same pairings. Numeric values are assigned as raw text with no
                        // conversion.
                        case "HourPackageMaxMonthPass":
                            ASPxSpinEditMinMonth.Text = dtPackageHours.Rows[i]["value"].ToString();
                            break;
                        case "HourPackageMaxMonthMinutes":
                            ASPxSpinEditMaxValue.Text = dtPackageHours.Rows[i]["value"].ToString();
                            break;
                        case "HourPackageMaxDayMinutes":
                            ASPxSpinEditMaxTime.Text = dtPackageHours.Rows[i]["value"].ToString();
                            break;
                        case "hourPackageMinDayMinutes":
                            ASPxSpinEditMinTime.Text = dtPackageHours.Rows[i]["value"].ToString();
                            break;
                        case "hourPackageFullDayHoliday":
                            ASPxCheckBoxHolidayFullDay.Checked = Convert.ToBoolean(dtPackageHours.Rows[i]["value"]);
                            break;
                        case "hoursPackagePercent":
                            ASPxSpinEditHoursPackagePercent.Text = dtPackageHours.Rows[i]["value"].ToString();
                            break;
                        case "hourPackageMaxQuarterPass":
                            ASPxSpinEditHourPackageMaxQuarterPass.Text = dtPackageHours.Rows[i]["value"].ToString();
                            break;
                        case "hourPackageNotCountNightWork":
                            ASPxCheckBoxHourPackageNotCount.Checked = Convert.ToBoolean(dtPackageHours.Rows[i]["value"]);
                            break;
                        // hourPackageDayToUse drives the positive-days list packagePos and its
                        // summary diasPos, using the same digit decoding as the extra-hours day
                        // list.
                        case "hourPackageDayToUse":
                            ASPxListBox packagePos = (ASPxListBox)ASPxDropDownEditPackagePos.FindControl("packagePos");
                            if (packagePos != null)
                            {
                                string tmp = dtPackageHours.Rows[i]["value"].ToString();
                                if (tmp.Contains("1"))
                                {
                                    packagePos.Items[0].Selected = true;
                                    diasPos += time.track.logic.Resources.Localization.Resx.Sunday + "; ";
                                }
                                else
                                {
                                    packagePos.Items[0].Selected = false;
                                }
                                if (tmp.Contains("2"))
                                {
                                    packagePos.Items[1].Selected = true;
                                    diasPos += time.track.logic.Resources.Localization.Resx.Monday + "; ";
                                }
                                else
                                {
                                    packagePos.Items[1].Selected = false;
                                }

                                if (tmp.Contains("3"))
                                {
                                    packagePos.Items[2].Selected = true;
                                    diasPos += time.track.logic.Resources.Localization.Resx.Tuesday + "; ";
                                }
                                else
                                {
                                    packagePos.Items[2].Selected = false;
                                }


                                if (tmp.Contains("4"))
                                {
                                    packagePos.Items[3].Selected = true;
                                    diasPos += time.track.logic.Resources.Localization.Resx.Wednesday + "; ";
                                }
                                else
                                {
                                    packagePos.Items[3].Selected = false;
                                }
                                if (tmp.Contains("5"))
                                {
                                    packagePos.Items[4].Selected = true;
                                    diasPos += time.track.logic.Resources.Localization.Resx.Thursday + "; ";
                                }
                                else
                                {
                                    packagePos.Items[4].Selected = false;
                                }
                                if (tmp.Contains("6"))
                                {
                                    packagePos.Items[5].Selected = true;
                                    diasPos += time.track.logic.Resources.Localization.Resx.Friday + "; ";
                                }
                                else
                                {
                                    packagePos.Items[5].Selected = false;
                                }
                                if (tmp.Contains("7"))
                                {
                                    packagePos.Items[6].Selected = true;
                                    diasPos += time.track.logic.Resources.Localization.Resx.Saturday + "; ";
                                }
                                else
                                {
                                    packagePos.Items[6].Selected = false;
                                }
                                if (tmp.Contains("8"))
                                {
                                    packagePos.Items[7].Selected = true;
                                    diasPos += time.track.logic.Resources.Localization.Resx.Holiday + "; ";
                                }
                                else
                                {
                                    packagePos.Items[7].Selected = false;
                                }
                            }
                            break;
                        // hourPackageDayToUseNegative drives the negative-days list packageNeg and
                        // its summary diasNeg in the same way.
                        case "hourPackageDayToUseNegative":
                            ASPxListBox packageNeg = (ASPxListBox)ASPxDropDownEditPackageNeg.FindControl("packageNeg");
                            if (packageNeg != null)
                            {
                                string tmp = dtPackageHours.Rows[i]["value"].ToString();
                                if (tmp.Contains("1"))
                                {
                                    packageNeg.Items[0].Selected = true;
                                    diasNeg += time.track.logic.Resources.Localization.Resx.Sunday + "; ";
                                }
                                else
                                {
                                    packageNeg.Items[0].Selected = false;
                                }
                                if (tmp.Contains("2"))
                                {
                                    packageNeg.Items[1].Selected = true;
                                    diasNeg += time.track.logic.Resources.Localization.Resx.Monday + "; ";
                                }
                                else
                                {
                                    packageNeg.Items[1].Selected = false;
                                }
                                if (tmp.Contains("3"))
                                {
                                    packageNeg.Items[2].Selected = true;
                                    diasNeg += time.track.logic.Resources.Localization.Resx.Tuesday + "; ";
                                }
                                else
                                {
                                    packageNeg.Items[2].Selected = false;
                                }
                                if (tmp.Contains("4"))
                                {
                                    packageNeg.Items[3].Selected = true;
                                    diasNeg += time.track.logic.Resources.Localization.Resx.Wednesday + "; ";
                                }
                                else
                                {
                                    packageNeg.Items[3].Selected = false;
                                }
                                if (tmp.Contains("5"))
                                {
                                    packageNeg.Items[4].Selected = true;
                                    diasNeg += time.track.logic.Resources.Localization.Resx.Thursday + "; ";
                                }
                                else
                                {
                                    packageNeg.Items[4].Selected = false;
                                }
                                if (tmp.Contains("6"))
                                {
                                    packageNeg.Items[5].Selected = true;
                                    diasNeg += time.track.logic.Resources.Localization.Resx.Friday + "; ";
                                }
                                else
                                {
                                    packageNeg.Items[5].Selected = false;
                                }
                                if (tmp.Contains("7"))
                                {
                                    packageNeg.Items[6].Selected = true;
                                    diasNeg += time.track.logic.Resources.Localization.Resx.Saturday + "; ";
                                }
                                else
                                {
                                    packageNeg.Items[6].Selected = false;
                                }
                                if (tmp.Contains("8"))
                                {
                                    packageNeg.Items[7].Selected = true;
                                    diasNeg += time.track.logic.Resources.Localization.Resx.Holiday + "; ";
                                }
                                else
                                {
                                    packageNeg.Items[7].Selected = false;
                                }

                            }
                            break;
                        case "hourPackageSaturdayPercentage":
                            ASPxSpinEditHourPackageSaturdayPercentage.Text = dtPackageHours.Rows[i]["value"].ToString();
                            break;
                        case "hourPackageSundayPercentage":
                            ASPxSpinEditHourPackageSundayPercentage.Text = dtPackageHours.Rows[i]["value"].ToString();
                            break;
                        case "hourPackageFirstToPackageHours":
                            ASPxSpinEditHourPackageFirstToPackageHours.Text = dtPackageHours.Rows[i]["value"].ToString();
                            break;
                        case "hourPackageFirstToExtraHours":
                            ASPxSpinEditHourPackageFirstToExtraHours.Text = dtPackageHours.Rows[i]["value"].ToString();
                            break;
                        case "hourPackageMaxDayMinutesNegative":
                            ASPxSpinEditHourPackageMaxDayMinutesNegative.Text = dtPackageHours.Rows[i]["value"].ToString();
                            break;
                        case "hourPackageMaxMonthMinutesNegative":
                            ASPxSpinEditHourPackageMaxMonthMinutesNegative.Text = dtPackageHours.Rows[i]["value"].ToString();
                            break;
                        case "hourPackageNumberOfMinutesToAccumulateForEachExtraHours":
                            ASPxSpinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Text = dtPackageHours.Rows[i]["value"].ToString();
                            break;
                        case "hourPackageOnlyUnroundedTimeOfExtraHoursCounts":
                            ASPxCheckBoxHourPackageOnlyUnroundedTimeOfExtraHoursCounts.Checked = Convert.ToBoolean(dtPackageHours.Rows[i]["value"]);
                            break;
                        case "hourPackageFirstHourPercentage":
                            ASPxSpinEditHourPackageFirstHourPercentage.Text = dtPackageHours.Rows[i]["value"].ToString();
                            break;
                        case "hourPackageSecondHourPercentage":
                            ASPxSpinEditHourPackageSecondHourPercentage.Text = dtPackageHours.Rows[i]["value"].ToString();
                            break;
                        case "hourPackageThirdHourPercentage":
                            ASPxSpinEditHourPackageThirdHourPercentage.Text = dtPackageHours.Rows[i]["value"].ToString();
                            break;
                        case "hourPackageHolidayPercentage":
                            ASPxSpinEditHourPackageHolidayPercentage.Text = dtPackageHours.Rows[i]["value"].ToString();
                            break;
                        case "hourPackageNeedEmployeeJustification":
                            ASPxCheckBoxHourPackageNeedEmployeeJustification.Checked = Convert.ToBoolean(dtPackageHours.Rows[i]["value"]);
                            break;
                        case "hourPackageHolidayFixedValue":
                            ASPxSpinEditHourPackageHolidayFixedValue.Text = dtPackageHours.Rows[i]["value"].ToString();
                            break;
                        case "hourPackageHolidayMinTimeToUseFixedValue":
                            ASPxSpinEditHourPackageHolidayMinTimeToUseFixedValue.Text = dtPackageHours.Rows[i]["value"].ToString();
                            break;
                    }
                }

            }
            else
            {

                // These global defaults are used when the employee does not have its own package
                // configuration or has no rows for it. The values are typed properties of
                // TimeTrackLogic.Logic.Parameters.ParametersDto, so booleans are assigned directly
                // and numbers are turned into text with ToString.
                ASPxCheckBoxAutoApprove.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackageAutomaticallyApproved;
                ASPxCheckBoxNegativeValues.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackageNegativeValues;

                ASPxListBox packagePos = (ASPxListBox)ASPxDropDownEditPackagePos.FindControl("packagePos");
                if (packagePos != null)
                {
                    // The global positive-days setting uses the same digit-string format decoded
                    // in the employee branch; for example, "1;7" selects Sunday and Saturday.
                    string tmp = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageDayToUse;
                    if (tmp.Contains("1"))
                    {
                        packagePos.Items[0].Selected = true;
                        diasPos += time.track.logic.Resources.Localization.Resx.Sunday + "; ";
                    }
                    else
                    {
                        packagePos.Items[0].Selected = false;
                    }
                    if (tmp.Contains("2"))
                    {
                        packagePos.Items[1].Selected = true;
                        diasPos += time.track.logic.Resources.Localization.Resx.Monday + "; ";
                    }
                    else
                    {
                        packagePos.Items[1].Selected = false;
                    }
                    if (tmp.Contains("3"))
                    {
                        packagePos.Items[2].Selected = true;
                        diasPos += time.track.logic.Resources.Localization.Resx.Tuesday + "; ";
                    }
                    else
                    {
                        packagePos.Items[2].Selected = false;
                    }
                    if (tmp.Contains("4"))
                    {
                        packagePos.Items[3].Selected = true;
                        diasPos += time.track.logic.Resources.Localization.Resx.Wednesday + "; ";
                    }
                    else
                    {
                        packagePos.Items[3].Selected = false;
                    }
                    if (tmp.Contains("5"))
                    {
                        packagePos.Items[4].Selected = true;
                        diasPos += time.track.logic.Resources.Localization.Resx.Thursday + "; ";
                    }
                    else
                    {
                        packagePos.Items[4].Selected = false;
                    }
                    if (tmp.Contains("6"))
                    {
                        packagePos.Items[5].Selected = true;
                        diasPos += time.track.logic.Resources.Localization.Resx.Friday + "; ";
                    }
                    else
                    {
                        packagePos.Items[5].Selected = false;
                    }
                    if (tmp.Contains("7"))
                    {
                        packagePos.Items[6].Selected = true;
                        diasPos += time.track.logic.Resources.Localization.Resx.Saturday + "; ";
                    }
                    else
                    {
                        packagePos.Items[6].Selected = false;
                    }
                    if (tmp.Contains("8"))
                    {
                        packagePos.Items[7].Selected = true;
                        diasPos += time.track.logic.Resources.Localization.Resx.Holiday + "; ";
                    }
                    else
                    {
                        packagePos.Items[7].Selected = false;
                    }
                }


                ASPxListBox packageNeg = (ASPxListBox)ASPxDropDownEditPackageNeg.FindControl("packageNeg");
                if (packageNeg != null)
                {
                    string tmp = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageDayToUseNegative;
                    if (tmp.Contains("1"))
                    {
                        packageNeg.Items[0].Selected = true;
                        diasNeg += time.track.logic.Resources.Localization.Resx.Sunday + "; ";
                    }
                    else
                    {
                        packageNeg.Items[0].Selected = false;
                    }
                    if (tmp.Contains("2"))
                    {
                        packageNeg.Items[1].Selected = true;
                        diasNeg += time.track.logic.Resources.Localization.Resx.Monday + "; ";
                    }
                    else
                    {
                        packageNeg.Items[1].Selected = false;
                    }
                    if (tmp.Contains("3"))
                    {
                        packageNeg.Items[2].Selected = true;
                        diasNeg += time.track.logic.Resources.Localization.Resx.Tuesday + "; ";
                    }
                    else
                    {
                        packageNeg.Items[2].Selected = false;
                    }
                    if (tmp.Contains("4"))
                    {
                        packageNeg.Items[3].Selected = true;
                        diasNeg += time.track.logic.Resources.Localization.Resx.Wednesday + "; ";
                    }
                    else
                    {
                        packageNeg.Items[3].Selected = false;
                    }
                    if (tmp.Contains("5"))
                    {
                        packageNeg.Items[4].Selected = true;
                        diasNeg += time.track.logic.Resources.Localization.Resx.Thursday + "; ";
                    }
                    else
                    {
                        packageNeg.Items[4].Selected = false;
                    }
                    if (tmp.Contains("6"))
                    {
                        packageNeg.Items[5].Selected = true;
                        diasNeg += time.track.logic.Resources.Localization.Resx.Friday + "; ";
                    }
                    else
                    {
                        packageNeg.Items[5].Selected = false;
                    }
                    if (tmp.Contains("7"))
                    {
                        packageNeg.Items[6].Selected = true;
                        diasNeg += time.track.logic.Resources.Localization.Resx.Saturday + "; ";
                    }
                    else
                    {
                        packageNeg.Items[6].Selected = false;
                    }
                    if (tmp.Contains("8"))
                    {
                        packageNeg.Items[7].Selected = true;
                        diasNeg += time.track.logic.Resources.Localization.Resx.Holiday + "; ";
                    }
                    else
                    {
                        packageNeg.Items[7].Selected = false;
                    }
                }

                // Unlike the other summaries, this one is built from each list item's own Text
                // followed by ";" with no space, so it follows the item captions rather than the
                // Resx day names. For example, digits 2 and 3 append the second and third
                // captions, each followed by ";".
                string diasParaAcumularHE2 = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours;
                ASPxListBox listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours = (ASPxListBox)ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.FindControl("listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours");
                if (listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours != null)
                {
                    if (diasParaAcumularHE2.Contains("1"))
                    {
                        listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[0].Selected = true;
                        diasParaAcumularHE += listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[0].Text + ";";
                    }
                    else
                    {
                        listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[0].Selected = false;
                    }

                    if (diasParaAcumularHE2.Contains("2"))
                    {
                        listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[1].Selected = true;
                        diasParaAcumularHE += listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[1].Text + ";";
                    }
                    else
                    {
                        listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[1].Selected = false;
                    }
                    if (diasParaAcumularHE2.Contains("3"))
                    {
                        listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[2].Selected = true;
                        diasParaAcumularHE += listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[2].Text + ";";
                    }
                    else
                    {
                        listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[2].Selected = false;
                    }
                    if (diasParaAcumularHE2.Contains("4"))
                    {
                        listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[3].Selected = true;
                        diasParaAcumularHE += listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[3].Text + ";";
                    }
                    else
                    {
                        listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[3].Selected = false;
                    }
                    if (diasParaAcumularHE2.Contains("5"))
                    {
                        listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[4].Selected = true;
                        diasParaAcumularHE += listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[4].Text + ";";
                    }
                    else
                    {
                        listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[4].Selected = false;
                    }
                    if (diasParaAcumularHE2.Contains("6"))
                    {
                        listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[5].Selected = true;
                        diasParaAcumularHE += listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[5].Text + ";";
                    }
                    else
                    {
                        listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[5].Selected = false;
                    }
                    if (diasParaAcumularHE2.Contains("7"))
                    {
                        listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[6].Selected = true;
                        diasParaAcumularHE += listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[6].Text + ";";
                    }
                    else
                    {
                        listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[6].Selected = false;
                    }
                    if (diasParaAcumularHE2.Contains("8"))
                    {
                        listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[7].Selected = true;
                        diasParaAcumularHE += listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[7].Text + ";";
                    }
                    else
                    {
                        listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Items[7].Selected = false;
                    }
                }

                // The remaining package settings are copied one-for-one from ParametersDto, with
                // the same control pairings as in the employee branch.
                ASPxCheckBoxPermitDiscount.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork;
                ASPxCheckBoxAutoUsePackage.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageUseAutomaticallyAbsences;
                ASPxCheckBoxAutoUsePackageDelays.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageUseAutomaticallyDelays;
                ASPxCheckBoxPermitDiscountFullDay.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackagePermitDiscountFullDayOfAbsence;
                ASPxCheckBoxHolidayFullDay.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFullDayHoliday;
                ASPxSpinEditMinTime.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMinDayMinutes.ToString();
                ASPxSpinEditMaxTime.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxDayMinutes.ToString();
                ASPxSpinEditMaxValue.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthMinutes.ToString();
                ASPxSpinEditMinMonth.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthPass.ToString();
                ASPxSpinEditHourPackageMaxQuarterPass.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxQuarterPass.ToString();
                ASPxCheckBoxHourPackageNotCount.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageNotCountNightWork;
                ASPxSpinEditHourPackageFirstToExtraHours.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFirstToExtraHours.ToString();
                ASPxSpinEditHourPackageFirstToPackageHours.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFirstToPackageHours.ToString();
                ASPxSpinEditHoursPackagePercent.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HoursPackagePercent.ToString();
                ASPxSpinEditHourPackageMaxDayMinutesNegative.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxDayMinutesNegative.ToString();
                ASPxSpinEditHourPackageMaxMonthMinutesNegative.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthMinutesNegative.ToString();
                ASPxSpinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageNumberOfMinutesToAccumulateForEachExtraHours.ToString();
                ASPxCheckBoxHourPackageOnlyUnroundedTimeOfExtraHoursCounts.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageOnlyUnroundedTimeOfExtraHoursCounts;
                ASPxSpinEditHourPackageFirstHourPercentage.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageFirstHourPercentage.ToString();
                ASPxSpinEditHourPackageSecondHourPercentage.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageSecondHourPercentage.ToString();
                ASPxSpinEditHourPackageThirdHourPercentage.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageThirdHourPercentage.ToString();
                ASPxSpinEditHourPackageSaturdayPercentage.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageSaturdayPercentage.ToString();
                ASPxSpinEditHourPackageSundayPercentage.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageSundayPercentage.ToString();
                ASPxSpinEditHourPackageHolidayPercentage.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageHolidayPercentage.ToString();
                ASPxCheckBoxHourPackageNeedEmployeeJustification.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageNeedEmployeeJustification;
                ASPxSpinEditHourPackageHolidayFixedValue.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageHolidayFixedValue.ToString();
                ASPxSpinEditHourPackageHolidayMinTimeToUseFixedValue.Text = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageHolidayMinTimeToUseFixedValue.ToString();

            }
            // The summaries are written after both branches, so the closed dropdowns show the
            // selected days whichever source filled the lists. A dropdown whose list was not found
            // gets empty text.
            ASPxDropDownEditPackagePos.Text = diasPos;
            ASPxDropDownEditPackageNeg.Text = diasNeg;
            ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text = diasParaAcumularHE;

            // UpdatePackageHoursConfigurations is called only after every package control and its
            // summary text have been set.
            UpdatePackageHoursConfigurations();
            // The salary type combo is rebound on every load, showing the name column and using
            // idSalaryType as each item's value.
            ASPxComboBoxSalaryType.DataSource = DbMethods.getSalaryType();
            ASPxComboBoxSalaryType.TextField = "name";
            ASPxComboBoxSalaryType.ValueField = "idSalaryType";
            ASPxComboBoxSalaryType.DataBind();

            // ZONE ACCESS
            ASPxCheckBoxAllZones.Checked = Convert.ToBoolean(drEmpDetail["allowAllZones"]);

            // Allow add all tasks
            ASPxCheckBoxAllowAllTasks.Checked = Convert.ToBoolean(drEmpDetail["allowAllTasks"]);

            //Different parameters (mobile & portal)
            ASPxCheckBoxDifferParameters.Checked = Convert.ToBoolean(drEmpDetail["differentParameters"]);
            // Employee parameter rows are read with the page field idEmployee whether or not
            // differentParameters is set. Unknown names are skipped, and for a repeated name the
            // later row wins.
            DataTable dtEmployeesParameters = DbMethods.GetEmployeesParameters(idEmployee);
            if (dtEmployeesParameters.Rows.Count > 0) {
                for (int i = 0; i < dtEmployeesParameters.Rows.Count; i++)
                {
                    string name = dtEmployeesParameters.Rows[i]["name"].ToString();
                    switch (name)
                    {
                        case "requiredApprovalMovementsOutsideSchedule":
                            // Most flags go through Utils.GetBoolFromString, but oneMoveADay,
                            // twoMovesADay and fourMovesADay below are true only for the exact
                            // text "1", so a stored "True" leaves those three unchecked.
                            ASPxCheckBoxRequiredApprovalMovementsOutsideSchedule.Checked = Utils.GetBoolFromString(dtEmployeesParameters.Rows[i]["value"].ToString());
                            break;
                        case "rejectedMovementsOutsideScheduleCreateMovementOnSchedule":
                            ASPxCheckBoxRejectedMovementsOutsideScheduleCreateMovementOnSchedule.Checked = Utils.GetBoolFromString(dtEmployeesParameters.Rows[i]["value"].ToString());
                            break;
                        case "initHourNightShift":
                            // The night-shift times are parsed from their stored text by
                            // Convert.ToDateTime using the current culture. Text that does not
                            // parse throws and ends the load through the outer catch.
                            ASPxTimeEditInitHourNoc.DateTime = Convert.ToDateTime(dtEmployeesParameters.Rows[i]["value"]);
                            break;
                        case "endHourNightShift":
                            ASPxTimeEditEndHourNoc.DateTime = Convert.ToDateTime(dtEmployeesParameters.Rows[i]["value"]);
                            break;
                        case "needToSendDetails":
                            ASPxCheckBoxNeedToSendDetails.Checked = Utils.GetBoolFromString(dtEmployeesParameters.Rows[i]["value"].ToString());
                            break;
                        case "minExtraHoursToExport":
                            ASPxSpinEditNoExport.Text = dtEmployeesParameters.Rows[i]["value"].ToString();
                            break;
                        case "allowTeleworkMovement":
                            ASPxCheckBoxAllowTeleworkMovement.Checked = Utils.GetBoolFromString(dtEmployeesParameters.Rows[i]["value"].ToString());
                            break;
                        case "allowOfflineMovements":
                            ASPxCheckBoxAllowOfflineMovements.Checked = Utils.GetBoolFromString(dtEmployeesParameters.Rows[i]["value"].ToString());
                            break;
                        case "allowMobileMovement":
                            ASPxCheckBoxAllowMobileMovement.Checked = Utils.GetBoolFromString(dtEmployeesParameters.Rows[i]["value"].ToString());
                            break;
                        case "allowPortalMovement":
                            ASPxCheckBoxAllowPortalMovement.Checked = Utils.GetBoolFromString(dtEmployeesParameters.Rows[i]["value"].ToString());
                            break;
                        case "mandatoryChooseTask":
                            ASPxCheckBoxmandatoryChooseTask.Checked = Utils.GetBoolFromString(dtEmployeesParameters.Rows[i]["value"].ToString());
                            break;
                        case "mandatoryToMake2Movements":
                            ASPxCheckBoxmandatoryToMake2Movements.Checked = Utils.GetBoolFromString(dtEmployeesParameters.Rows[i]["value"].ToString());
                            break;
                        case "mandatoryToMake4Movements":
                            ASPxCheckBoxmandatoryToMake4Movements.Checked = Utils.GetBoolFromString(dtEmployeesParameters.Rows[i]["value"].ToString());
                            break;
                        case "allowDrag":
                            ASPxCheckBoxAllowDrag.Checked = Utils.GetBoolFromString(dtEmployeesParameters.Rows[i]["value"].ToString());
                            break;
                        case "notAllowRemoveSendPosition":
                            ASPxCheckBoxNotAllowRemoveSendPosition.Checked = Utils.GetBoolFromString(dtEmployeesParameters.Rows[i]["value"].ToString());
                            break;
                        case "gmtTime":
                            // The GMT combo is set through Value, so it selects the item whose
                            // value equals the stored text.
                            ASPxComboBoxGmtTime.Value = dtEmployeesParameters.Rows[i]["value"].ToString();
                            break;
                        case "sendDriveStatus":
                            ASPxCheckBoxsendDriveStatus.Checked = Utils.GetBoolFromString(dtEmployeesParameters.Rows[i]["value"].ToString());
                            break;
                        case "oneMoveADay":
                            ASPxCheckBoxoneMoveADay.Checked = (dtEmployeesParameters.Rows[i]["value"].ToString() == "1");
                            break;
                        case "twoMovesADay":
                            ASPxCheckBoxtwoMovesADay.Checked = (dtEmployeesParameters.Rows[i]["value"].ToString() == "1");
                            break;
                        case "fourMovesADay":
                            ASPxCheckBoxfourMovesADay.Checked = (dtEmployeesParameters.Rows[i]["value"].ToString() == "1");
                            break;
                    }
                }
            }
            // When the employee does not use different parameters, only four settings are reset to
            // the global values: approval outside schedule, the rejected-movement option, and the
            // night-shift start and end. Every other flag keeps whatever the employee rows above
            // set, so the values shown still depend on the stored rows in this case.
            if (!ASPxCheckBoxDifferParameters.Checked)
            {
                ASPxCheckBoxRequiredApprovalMovementsOutsideSchedule.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.RequiredApprovalMovementsOutsideSchedule;
                ASPxCheckBoxRejectedMovementsOutsideScheduleCreateMovementOnSchedule.Checked = TimeTrackLogic.Logic.Parameters.ParametersDto.RejectedMovementsOutsideScheduleCreateMovementOnSchedule;
                ASPxTimeEditInitHourNoc.DateTime = TimeTrackLogic.Logic.Parameters.ParametersDto.ExtraHourNightShift;
                ASPxTimeEditEndHourNoc.DateTime = TimeTrackLogic.Logic.Parameters.ParametersDto.ExtraHourNightShiftEnd;
            }
            // UpdateParametersConfigurations runs after both the employee rows and the global
            // overrides have been applied.
            UpdateParametersConfigurations();

            //REMOVE LUNCH HOUR
            bool removeLunchHour = false;
            // The flags removeLunchHour, removeLunchHourWithoutMoviments, ignoreHolidays and
            // ignoreExtraHours are each read in their own try. A missing column
            // (ArgumentException) or a value Convert.ToBoolean rejects, such as DBNull, becomes
            // false and is logged with the employee id, and the load continues.
            try
            {
                removeLunchHour = Convert.ToBoolean(drEmpDetail["removeLunchHour"]);
            }
            catch (Exception e)
            {
                removeLunchHour = false;
                Log.Error("removeLunchHour not defined for employee (id):  " + idEmployee, e);
            }
            ASPxCheckBoxRemoveLunchHour.Checked = removeLunchHour;
            //END REMOVE LUNCH HOUR

            //REMOVE LUNCH HOUR WITHOUT MOVEMENTS
            bool removeLunchHourWithoutMoviments = false;
            try
            {
                removeLunchHourWithoutMoviments = Convert.ToBoolean(drEmpDetail["removeLunchHourWithoutMoviments"]);
            }
            catch (Exception e)
            {
                removeLunchHourWithoutMoviments = false;
                Log.Error("removeLunchHourWithoutMoviments not defined for employee (id):  " + idEmployee, e);
            }
            ASPxCheckBoxRemoveLunchHourWithoutMoviments.Checked = removeLunchHourWithoutMoviments;
            //END REMOVE LUNCH HOUR WITHOUT MOVEMENTS

            bool holidays = false;
            try
            {
                holidays = Convert.ToBoolean(drEmpDetail["ignoreHolidays"]);
            }
            catch (Exception e)
            {
                holidays = false;
                // The logged text calls this setting holidaysIgnored while the column read is
                // ignoreHolidays, so log searches must use the logged wording.
                Log.Error("holidaysIgnored not defined for employee (id):  " + idEmployee, e);
            }
            ASPxCheckBoxHolidaysIgnored.Checked = holidays;

            bool extraHours = false;
            try
            {
                extraHours = Convert.ToBoolean(drEmpDetail["ignoreExtraHours"]);
            }
            catch (Exception e)
            {
                extraHours = false;
                // The same applies here: the log says extraHoursIgnored for the ignoreExtraHours
                // column.
                Log.Error("extraHoursIgnored not defined for employee (id):  " + idEmployee, e);
            }
            ASPxCheckBoxExtraHoursIgnored.Checked = extraHours;

            //Locality
            ASPxComboBoxCity.SelectedIndex = ASPxComboBoxCity.Items.IndexOfText(drEmpDetail["cityName"].ToString());
            //work city
            try
            {
                // Calling ToString on a DataRow value does not throw, so a DBNull workCity sets
                // Value to an empty string rather than reaching the fallback. The catch with the
                // fixed GUID is reached only when the column is missing or the assignment itself
                // throws.
                ASPxComboBoxWorkCity.Value = drEmpDetail["workCity"].ToString();
            }
            catch
            {
                ASPxComboBoxWorkCity.Value = Guid.Parse("34e64f4f-07a3-4723-a660-27a1eef32f0d");
            }
            //work regime
            try
            {
                // The work regime follows the same rule: only a missing workType column or a
                // failing assignment selects the fixed fallback GUID.
                ASPxComboBoxRegime.Value = drEmpDetail["workType"].ToString();
            }
            catch
            {
                ASPxComboBoxRegime.Value = Guid.Parse("88ef540a-3a00-4187-9cd8-89bd5877e692");
            }

            //NOVOS CAMPOS
            ASPxTextBoxMobilePhone.Text = drEmpDetail["personalMobilePhone"].ToString();
            // The academic degree is matched by display text, while the two identity document
            // types are matched by item value with IndexOfValue. Either lookup gives -1, and no
            // selection, when nothing matches.
            ASPxComboBoxAcademicDegree.SelectedIndex = ASPxComboBoxAcademicDegree.Items.IndexOfText(drEmpDetail["academicDegreeName"].ToString());
            ASPxComboBoxIdentityTicketType1.SelectedIndex = ASPxComboBoxIdentityTicketType1.Items.IndexOfValue(drEmpDetail["typeID1"].ToString());
            ASPxComboBoxIdentityTicketType2.SelectedIndex = ASPxComboBoxIdentityTicketType2.Items.IndexOfValue(drEmpDetail["typeID2"].ToString());
            ASPxTextBoxWeekHours.Text = drEmpDetail["minWeekHours"].ToString();
            ASPxTextBoxPrimaverCode.Text = drEmpDetail["rhEmployeeNumber"].ToString();
            ASPxTextBoxInitials.Text = drEmpDetail["initials"].ToString();
            ASPxTextBoxNib.Text = drEmpDetail["nib"].ToString();
            ASPxTextBoxNib2.Text = drEmpDetail["nib2"].ToString();
            ASPxTextBoxNib3.Text = drEmpDetail["nib3"].ToString();
            ASPxTextBoxNib4.Text = drEmpDetail["nib4"].ToString();
            ASPxTextBoxCompanyCellPhone.Text = drEmpDetail["companyMobilePhone"].ToString();
            ASPxTextBoxPrice.Text = drEmpDetail["price"].ToString();
            ASPxTextBoxCompanyPhone.Text = drEmpDetail["companyPhone"].ToString();
            ASPxTextBoxCompanyEmail.Text = drEmpDetail["companyEmail"].ToString();
            ASPxTextBoxEmergencyContactName1.Text = drEmpDetail["emergencyName1"].ToString();
            ASPxTextBoxEmergencyContact1.Text = drEmpDetail["emergencyPhone1"].ToString();
            ASPxTextBoxEmergencyContactName2.Text = drEmpDetail["emergencyName2"].ToString();
            ASPxTextBoxActiveDir.Text = drEmpDetail["activeDirName"].ToString();
            ASPxTextBoxEmergencyContact2.Text = drEmpDetail["emergencyPhone2"].ToString();
            ASPxTextBoxBloodType.Text = drEmpDetail["bloodType"].ToString();
            // idDepartmentMine keeps the department id as text in a page field. The privilege
            // combo uses devicePrivilege directly as an item position, so a stored 1 selects the
            // second item.
            idDepartmentMine = drEmpDetail["idDepartment"].ToString();
            ASPxComboBoxPrivilege.SelectedIndex = Convert.ToInt32(drEmpDetail["devicePrivilege"]);
            // The selection tree's dropdown text is filled from depName only when mine is set and
            // the text is still empty, so an existing text is never replaced.
            if (mine && SelectionTree.DdNodes.Text == "")
            {
                SelectionTree.DdNodes.Text = drEmpDetail["depName"].ToString();
            }

            //IMAGE
            try
            {
                // Two reserved photo names map to bundled default images under ../images. Any
                // other value is treated as the file name of a stored picture and goes through the
                // loading path below.
                if (drEmpDetail["photo"].ToString() == "defaultWomen.gif")
                    ASPxImagePhoto.ImageUrl = "../images/defaultWomen.gif";
                else if (drEmpDetail["photo"].ToString() == "defaultMen.gif")
                    ASPxImagePhoto.ImageUrl = "../images/defaultMen.gif";
                else
                {
                    try
                    {
                        bool changed;
                        // The stored picture bytes are fetched by file name and id, turned into a
                        // bitmap and passed to Utils.ScaleImage. Its out flag is kept in
                        // sessionPhotoChanged, and the scaled image is kept in the page field
                        // photo.
                        photo = Utils.ScaleImage(Utils.Bytes2Bitmap(DbMethods.getEmployeeProfilePicture(drEmpDetail["photo"].ToString(), id, false)), out changed);

                        sessionPhotoChanged = changed;


                        // The scaled image is written under TimeTrackLogic.PicturesPath with the
                        // stored file name, replacing any file of that name, so the file the page
                        // serves is the one just loaded.
                        var relativeWebPath = Path.Combine(TimeTrackLogic.PicturesPath, drEmpDetail["photo"].ToString());
                        photo.Save(relativeWebPath);

                        // A fresh GUID supplies a random token. Its 16 bytes encode to 24 Base64
                        // characters ending in "==", which are removed along with any '+', leaving
                        // at most 22 characters. Because the token changes on every load, the
                        // browser requests the image again instead of reusing a cached copy with
                        // the same file name.
                        Guid guid = Guid.NewGuid();
                        string tmp = Convert.ToBase64String(guid.ToByteArray());
                        tmp = tmp.Replace("=", "");
                        tmp = tmp.Replace("+", "");

                        // The URL is a plain concatenation of PicturesUrl, the file name and the
                        // token, so PicturesUrl must already end with a path separator.
                        string path = TimeTrackLogic.PicturesUrl + drEmpDetail["photo"].ToString() + "?r=" + tmp;
                        ASPxImagePhoto.ImageUrl = path;



                        // sessionPhotoFileName is set only after the save and the URL have
                        // succeeded. On failure, it and ASPxImagePhoto keep their earlier values.
                        sessionPhotoFileName = drEmpDetail["photo"].ToString();

                    }
                    catch (Exception ex)
                    {
                        // Picture failures are logged here and never reach the outer catch, so the
                        // grids below still load.
                        Log.Error("Error creating pictures directory or save file!", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
            }

            //USERPORTAL
            LoadInitialUserssEmployeeData();


            //EMPLOYEES SUPERIOR                   
            dtEmployeeSuperior = DbMethods.GetEmployeeSuperior(idEmployee);
            // Each related table is kept in a page field and bound to its grid. KeyFieldName names
            // the column that identifies a row for the grid's row operations, so that column must
            // exist in the returned table.
            ASPxGridViewChefia.DataSource = dtEmployeeSuperior;
            ASPxGridViewChefia.KeyFieldName = "idEmployeeSuperior";
            ASPxGridViewChefia.DataBind();



            //EMPLOYEES VACATIONS
            LoadVacationsGrid();

            //EmployeesVacationsNotAllowed
            dtEmployeeVacationsNotAllowed = DbMethods.GetEmployeesNotAllowVacations(idEmployee);
            ASPxGridViewEmployeesNotAllowVacations.DataSource = dtEmployeeVacationsNotAllowed;
            ASPxGridViewEmployeesNotAllowVacations.KeyFieldName = "idEmployeesNotAllowVacations";
            ASPxGridViewEmployeesNotAllowVacations.DataBind();

            //EmployeeProfile
            dtEmployeeProfile = DbMethods.GetEmployeeAllProfiles(idEmployee);
            ASPxGridViewProfile.DataSource = dtEmployeeProfile;
            ASPxGridViewProfile.KeyFieldName = "idEmployeeProfile";
            ASPxGridViewProfile.DataBind();

            //EMPLOYEES SCALE
            LoadEmployeesScalesServices();


            //EMPLOYEES CAREER/FUNCTIONS
            dtEmployeeCareerFunction = DbMethods.GetEmployeeCareerFunction(idEmployee);
            ASPxGridViewCarrerFunction.DataSource = dtEmployeeCareerFunction;
            ASPxGridViewCarrerFunction.KeyFieldName = "idEmployeeCareerFunction";
            ASPxGridViewCarrerFunction.DataBind();


            //EMPLOYEES Contigent
            dtEmployeeContingent = DbMethods.getEmployeeContingent(idEmployee);
            ASPxGridViewContingent.DataSource = dtEmployeeContingent;
            ASPxGridViewContingent.KeyFieldName = "idEmployeesContingent";
            ASPxGridViewContingent.DataBind();

            // The contingent combo is bound to the same table as the contingent grid, and
            // updateEmployeeContingentValues runs only after both are bound.
            ASPxComboBoxContingentValues.DataSource = dtEmployeeContingent;
            ASPxComboBoxContingentValues.DataBind();

            updateEmployeeContingentValues();


            //EMPLOYEES DOCUMENTS
            dtDocuments = DbMethods.GetEmployeeDocuments(
                idEmployee,
                (!TimeTrackLogic.Logic.EmployeeDetails.Employee.AllowAllDocumentsType ? //allow all documents
                    DbMethods.GetListOfIdsEmployeesDocumentsType(TimeTrackLogic.Logic.EmployeeDetails.Employee.IdEmployees.ToString())
                    : ""));
            // The documents query is filtered by TimeTrackLogic.Logic.EmployeeDetails.Employee,
            // not by the employee being shown. When that employee's AllowAllDocumentsType is
            // false, the result of GetListOfIdsEmployeesDocumentsType for its IdEmployees is
            // passed; otherwise an empty string is passed.
            ASPxGridViewDocuments.DataSource = dtDocuments;
            ASPxGridViewDocuments.KeyFieldName = "idDocuments";
            ASPxGridViewDocuments.DataBind();


            //APTITUDE EXAMS
            dtAptitudeExams = DbMethods.getAllAptitudeExamsEmployee(idEmployee);
            ASPxGridViewExams.DataSource = dtAptitudeExams;
            ASPxGridViewExams.KeyFieldName = "idAptitudeExamsEmployee";
            ASPxGridViewExams.DataBind();


            //OPERATIONAL REQUIREMENTS
            dtOperationalRequirements = DbMethods.GetEmployeeOperationalSkills(idEmployee);
            ASPxGridViewOpReq.DataSource = dtOperationalRequirements;
            ASPxGridViewOpReq.KeyFieldName = "idEmployeeOperationalSkill";
            ASPxGridViewOpReq.DataBind();


            //SKILLS
            dtSkills = DbMethods.GetEmployeeSkills(idEmployee);
            ASPxGridViewSkills.DataSource = dtSkills;
            ASPxGridViewSkills.KeyFieldName = "idEmployeeSkill";
            ASPxGridViewSkills.DataBind();


            //Contracts
            BindContracts();

            BindEmployeeWorkCity();


            //Training
            dtTraining = DbMethods.getAllTraining(idEmployee);
            ASPxGridViewTraining.DataSource = dtTraining;
            ASPxGridViewTraining.KeyFieldName = "idTraining";
            ASPxGridViewTraining.DataBind();



            //Automatic InsOut

            dtEmployeesAutomaticInsOuts = DbMethods.GetEmployeesAutomaticInsOuts(idEmployee);
            ASPxGridViewAutomatic.DataSource = dtEmployeesAutomaticInsOuts;
            ASPxGridViewAutomatic.KeyFieldName = "idEmployeesAutomaticInsOuts";
            ASPxGridViewAutomatic.DataBind();



            // RFID CARD

            DataTable dtTbl = DbMethods.GetEmployeeRfidCards(idEmployee);
            // Only the first RFID card row is used. idRfidCard is stored whenever a row exists,
            // but a card number of "-1" leaves the number box and the active checkbox untouched. A
            // failure here is logged and the load continues.
            if (dtTbl.Rows.Count > 0)
            {
                try
                {
                    idRfidCard = dtTbl.Rows[0]["idRFIDCards"].ToString();
                    if (dtTbl.Rows[0]["number"].ToString() != "-1")
                    {
                        ASPxTextBoxCardNumber.Text = dtTbl.Rows[0]["number"].ToString();
                        ASPxCheckBoxActive.Checked = Convert.ToBoolean(dtTbl.Rows[0]["active"]);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("", ex);
                }

            }
            // END RFID CARD

            //GET HOURS PACKAGE
            ASPxCheckBoxDefaultHourPackage.Checked = (Convert.ToInt32(drEmpDetail["hoursPackage"].ToString()) > 0);
            // A stored hoursPackage above 0 enables the package; otherwise the label shows 0. When
            // it is enabled, the current month's balance row is read, or computed and inserted if
            // absent, so opening this page can write a new hours-package row.
            if (ASPxCheckBoxDefaultHourPackage.Checked)
            {
                int balance = 0;
                // The current-month lookup uses the id argument together with today's month and
                // year.
                DataTable dtLstHoursPackageMonth = DbMethods.GetAllHoursPackageFiltrerByIdEmployeeAndDate(id, DateTime.Now.Month, DateTime.Now.Year);

                if (dtLstHoursPackageMonth == null || dtLstHoursPackageMonth.Rows.Count == 0)
                {
                    // With no row for this month, the carried-over balance is taken from the first
                    // row returned for dates before now. The caps that follow use the global
                    // ParametersDto values, even when the employee has its own package settings.
                    DataTable lstt = DbMethods.GetAllHoursPackageFiltrerByIdEmployeeAndBeforeDate(id, DateTime.Now);
                    int totalToAdd = 0;
                    //Buscar o ultimo
                    if (lstt != null && lstt.Rows.Count != 0)
                    {
                        totalToAdd = Convert.ToInt32(lstt.Rows[0]["balance"]);

                        //Passo Max. Trimestre
                        if (TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxQuarterPass > 0)
                        {
                            // The quarter cap applies only in January, May and September, and only
                            // when HourPackageMaxQuarterPass is positive; the monthly pass cap
                            // then applies whenever it is positive. Example: a previous balance of
                            // 600, a quarter cap of 300 in May, and a monthly pass of 240 turn 600
                            // into 300 and then 240.
                            if (DateTime.Now.Month == 1 || DateTime.Now.Month == 5 || DateTime.Now.Month == 9)
                            {
                                if (totalToAdd > TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxQuarterPass)
                                {
                                    totalToAdd = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxQuarterPass;
                                }
                            }
                        }

                        //Passo Max. Mês
                        if (totalToAdd > TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthPass && TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthPass > 0)
                        {
                            totalToAdd = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthPass;
                        }
                    }

                    //Mês atual
                    DataTable dtLstEmployeeHoursPackageMonth = DbMethods.GetTotalHoursPackageFromMonthOfEmployee(id, DateTime.Now.Month, DateTime.Now.Year, -1);
                    // The current month's own total comes from the first column of the first row.
                    // A value Convert.ToInt32 rejects, such as DBNull, counts as 0, and a null or
                    // empty table also leaves 0.
                    if (dtLstEmployeeHoursPackageMonth != null && dtLstEmployeeHoursPackageMonth.Rows.Count > 0)
                    {
                        try
                        {
                            balance = Convert.ToInt32(dtLstEmployeeHoursPackageMonth.Rows[0][0]);
                        }
                        catch
                        {
                            balance = 0;
                        }

                    }


                    //Soma com o do mes a atual
                    balance = balance + totalToAdd;

                    //Max Mês Positivo
                    if (balance > TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthMinutes && TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthMinutes > 0)
                    {
                        balance = TimeTrackLogic.Logic.Parameters.ParametersDto.HourPackageMaxMonthMinutes;
                    }


                    // Continuing the example, a carried 240 plus a month total of 60 gives 300.
                    // With HourPackageMaxMonthMinutes at 480 it stays 300, while a cap of 250
                    // would cut it to 250. The resulting value is inserted as this month's row,
                    // dated now.
                    DbMethods.InsertHoursPackage(id, DateTime.Now, balance);
                }
                else
                {
                    // When this month's row already exists, its stored balance is shown as it is,
                    // with no caps applied again.
                    balance = Convert.ToInt32(dtLstHoursPackageMonth.Rows[0]["balance"]);
                }
                // The label becomes the localized ValuePackageHours caption, ": " and the balance.
                // The statement after this if then appends a space and the localized Minutes word,
                // giving for example "caption: 300 Minutes".
                ASPxLabel38.Text = time.track.logic.Resources.Localization.Resx.ValuePackageHours + ": " + balance.ToString();
            }
            else
            {
                ASPxLabel38.Text = time.track.logic.Resources.Localization.Resx.ValuePackageHours + ": 0";
            }
            ASPxLabel38.Text += " " + time.track.logic.Resources.Localization.Resx.Minutes;

            //GET HOURS PACKAGE MANUAL ADJUSTMENT
            dtHoursPackageManualAdjustments = DbMethods.GetHoursPackageManualAdjustments(idEmployee);
            // Manual adjustments and the full hours-package history are read after the possible
            // insert above. So when idEmployee and id refer to the same employee, the history grid
            // already includes a newly created month row.
            ASPxGridViewPackageHoursManual.DataSource = dtHoursPackageManualAdjustments;
            ASPxGridViewPackageHoursManual.KeyFieldName = "idHoursPackageManualAdjustments";
            ASPxGridViewPackageHoursManual.DataBind();



            //GET HOURS PACKAGE
            dtHoursPackage = DbMethods.GetAllHoursPackageFiltrerByIdEmployee(idEmployee);
            ASPxGridViewPackageHours.DataSource = dtHoursPackage;
            ASPxGridViewPackageHours.KeyFieldName = "idHoursPackage";
            ASPxGridViewPackageHours.DataBind();


            //EMPLOYEES Access Zone
            dtEmployeesZones = DbMethods.GetEmployeesZones(idEmployee);
            ASPxGridViewZones.DataSource = dtEmployeesZones;
            ASPxGridViewZones.KeyFieldName = "idEmployeesZones";
            ASPxGridViewZones.DataBind();


            //EMPLOYEES DocumentsType
            dtEmployeesDocumentsType = DbMethods.GetEmployeesDocumentsType(idEmployee);
            ASPxGridViewDocumentsType.DataSource = dtEmployeesDocumentsType;
            ASPxGridViewDocumentsType.KeyFieldName = "id";
            // The documents-type grid is keyed by a column named id, unlike the prefixed key names
            // of the other grids.
            ASPxGridViewDocumentsType.DataBind();


            //EMPLOYEES TaskMangement - Access control to tasks management
            dtEmployeesTaskManagement = DbMethods.GetEmployeesTaskManagement(idEmployee);
            ASPxGridViewTasks.DataSource = dtEmployeesTaskManagement;
            ASPxGridViewTasks.KeyFieldName = "idEmployeesTaskManagement";
            ASPxGridViewTasks.DataBind();


            //DADOS VENCIMENTO
            dtEmployeesSalary = DbMethods.GetEmployeesSalary(idEmployee);
            ASPxGridViewSalary.DataSource = dtEmployeesSalary;
            ASPxGridViewSalary.KeyFieldName = "idEmployeesSalary";
            ASPxGridViewSalary.DataBind();

            ASPxTextBoxCompanyNumber.Text = drEmpDetail["companyNumber"].ToString();
            ASPxTextBoxPharmaceuticalAssociationRegistrationNumber.Text = drEmpDetail["pharmaceuticalAssociationRegistrationNumber"].ToString();
            ASPxTextBoxPharmaceuticalAssociationProfessionalCard.Text = drEmpDetail["pharmaceuticalAssociationProfessionalCard"].ToString();
            ASPxTextBoxInsuranceType.Text = drEmpDetail["insuranceType"].ToString();
            ASPxTextBoxInsuranceCompany.Text = drEmpDetail["insuranceCompany"].ToString();
            ASPxTextBoxInsurancePolicy.Text = drEmpDetail["insurancePolicy"].ToString();
            // The insurance dates are converted without a guard. A DBNull here ends the load and
            // skips everything after it, including the extra-hours types, the consolidation fields
            // and the checkbox handlers.
            ASPxDateEditInsuranceStartDate.Date = Convert.ToDateTime(drEmpDetail["insuranceStartDate"]);
            ASPxDateEditInsuranceEndDate.Date = Convert.ToDateTime(drEmpDetail["insuranceEndDate"]);

            //EXTRA HOURS TYPES
            ASPxCheckBoxDifferentTypeExtraHours.Checked = Convert.ToBoolean(drEmpDetail["differentTypeExtraHours"]);
            // If the employee has no extra-hours type rows, the grid shows every type from
            // GetAllTypeExtraHours and hasTypeExtraHoursData is false; a non-empty result sets it
            // true. A null result is not replaced and also sets the flag true. Both tables are
            // keyed by idTypeExtraHours.
            dtEmployeesTypeExtraHours = DbMethods.GetEmployeesTypeExtraHours(idEmployee);
            if (dtEmployeesTypeExtraHours != null && dtEmployeesTypeExtraHours.Rows.Count == 0)
            {
                dtEmployeesTypeExtraHours = DbMethods.GetAllTypeExtraHours();
                hasTypeExtraHoursData = false;
            }
            else
            {
                hasTypeExtraHoursData = true;
            }
            ASPxGridViewEmployeesTypeExtraHours.DataSource = dtEmployeesTypeExtraHours;
            ASPxGridViewEmployeesTypeExtraHours.KeyFieldName = "idTypeExtraHours";
            ASPxGridViewEmployeesTypeExtraHours.DataBind();
            //FIM EXTRA HOURS TYPES

            //CONSOLIDATION FIELDS
            ASPxCheckBoxdislocated.Checked = Convert.ToBoolean(drEmpDetail["dislocated"]);
            // The consolidation fields are copied as plain text, each code next to its
            // description, with DBNull showing as an empty box.
            ASPxTextBoxmeasure.Text = drEmpDetail["measure"].ToString();
            ASPxTextBoxmeasureDescription.Text = drEmpDetail["measureDescription"].ToString();
            ASPxTextBoxhumanResourcesArea.Text = drEmpDetail["humanResourcesArea"].ToString();
            ASPxTextBoxhumanResourcesAreaDescription.Text = drEmpDetail["humanResourcesAreaDescription"].ToString();
            ASPxTextBoxhumanResourcesSubarea.Text = drEmpDetail["humanResourcesSubarea"].ToString();
            ASPxTextBoxhumanResourcesSubareaDescription.Text = drEmpDetail["humanResourcesSubareaDescription"].ToString();
            ASPxTextBoxemployeeGroup.Text = drEmpDetail["employeeGroup"].ToString();
            ASPxTextBoxemployeeGroupDescription.Text = drEmpDetail["employeeGroupDescription"].ToString();
            ASPxTextBoxemployeeSubgroup.Text = drEmpDetail["employeeSubgroup"].ToString();
            ASPxTextBoxemployeeSubgroupDescription.Text = drEmpDetail["employeeSubgroupDescription"].ToString();
            ASPxTextBoxprocessingArea.Text = drEmpDetail["processingArea"].ToString();
            ASPxTextBoxprocessingAreaDescription.Text = drEmpDetail["processingAreaDescription"].ToString();
            ASPxTextBoxposition.Text = drEmpDetail["position"].ToString();
            ASPxTextBoxpositionDescription.Text = drEmpDetail["positionDescription"].ToString();
            ASPxTextBoxprofession.Text = drEmpDetail["profession"].ToString();
            ASPxTextBoxprofessionDescription.Text = drEmpDetail["professionDescription"].ToString();
            //END CONSOLIDATION FIELDS

            //LOAD CHECKBOXES
            ASPxCheckBoxallowAllDocumentsType.Checked = Convert.ToBoolean(drEmpDetail["allowAllDocumentsType"]);
            //END LOAD CHECKBOXES

            ASPxCheckBoxAllZones_CheckedChanged(null, null);
            // The change handlers are called directly, with null sender and arguments, after their
            // checkboxes are set, so the controls they govern match the loaded values. They must
            // not rely on their parameters; the all-zones handler is called the same way just
            // before.
            ASPxCheckBoxallowAllDocumentsType_CheckedChanged(null, null);
            ASPxCheckBoxAllowAllTasks_CheckedChanged(null, null);

        }
        catch (Exception ex)
        { Log.Error("", ex); }
    }

}
