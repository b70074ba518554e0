/*
 * Sets the employee page's visible texts from localized resource strings in one pass. It covers
 * labels, buttons, check boxes, tooltips and a validator message, and also list-item texts, tab
 * titles, grid column captions and grid pager and empty-state texts. Most controls are set
 * directly by field. List items, tabs and grid columns are instead matched by their Value or Name
 * string, and only matching ones are relabeled, so the rest keep the text from their markup. Four
 * strings go into page fields rather than controls. The whole body sits in one try block, so the
 * first exception stops the pass and every control after that point keeps its markup text.
 */
using DataLayer;
using DevExpress.Web;
using System;
using System.IO;
using System.Web.UI;
using time.track.logic.Resources.Localization;
using time.track.utils.Shared;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Web;

using ExcelDataReader;
using Newtonsoft.Json;
/// <summary>
/// Create new employee
/// </summary>
public partial class AddNewEmployee : BasePageExtended
{
    /// <summary>
    /// Takes no input and returns nothing; its whole result is the text properties it writes on
    /// this page instance's controls and four string fields. Each value is read from Resx when the
    /// line runs, so the texts reflect whatever Resx returns at that moment. The method only
    /// assigns, and never reads a control's old text, so running it twice leaves the same state as
    /// running it once.
    /// </summary>
    private void loadLanguageResources()
    {
        // Statements run top to bottom inside this single try. An exception at any point, such as
        // a failed cast or a null item value, skips every assignment below it, while those already
        // made stay in place. Moving an assignment that can throw toward the top widens what it
        // can block; moving it down narrows that.
        try
        {


            //GLOBAL
            LabelPageTitle.Text = Resx.Employees;
            // The colon is appended in code, not stored in the resource, so resource strings hold
            // bare captions and a colon put into a resource would show twice. These two labels
            // alone get a leading asterisk, built in code the same way, so it looks the same in
            // every language.
            ASPxLabelNum.Text = "*" + Resx.NumberEmployee + ":";
            ASPxLabelName.Text = "*" + Resx.Name + ":";
            ASPxLabelGender.Text = Resx.Gender + ":";
            ASPxLabelDateBirth.Text = Resx.Birthdate + ":";
            ASPxLabelEntryDate.Text = Resx.EntryDate + ":";
            ASPxLabelExitDate.Text = Resx.ExitDate + ":";
            ASPxLabeAge.Text = Resx.Age + ":";
            // These two take the bare Years string with no colon, unlike the field captions around
            // them. Both read the same resource, so changing Years changes the age line and the
            // service line together.
            ASPxLabelAgeShow.Text = Resx.Years;
            ASPxLabelServiceShow.Text = Resx.Years;
            ASPxLabel1.Text = Resx.Department + ":";
            ASPxLabel2.Text = Resx.MonthlyScale + ":";
            ASPxLabel4.Text = Resx.WeeklyHours + ":";
            ASPxLabelDef.Text = Resx.Deficient + ":";
            ASPxLabel40.Text = Resx.ServiceYears + ":";
            ASPxLabelCountry.Text = Resx.Country + ":";
            ASPxLabelDocumentsType.Text = Resx.TypeOfDocuments + ":";
            // Country is used for both the country label and the passport-country label, so the
            // two captions cannot differ without a separate resource.
            ASPxLabelPassportCountry.Text = Resx.Country + ":";
            ASPxLabelNationality.Text = Resx.Nationality + ":";
            ASPxLabelFiscalNumber.Text = Resx.FiscalNumber + ":";
            ASPxLabelSocialSecurity.Text = Resx.NoSocialSecurity + ":";
            ASPxLabelAcademicDegree.Text = Resx.Qualifications + ":";

            // The digits in " 1:" and " 2:" are literal text appended in code, so every language
            // shows the same numbering and spacing after the translated word. Type and number
            // labels share one resource per kind and differ only by this suffix.
            ASPxLabelIdentityTicketType1.Text = Resx.IdentificationsType + " 1:";
            ASPxLabelIdentityTicketType2.Text = Resx.IdentificationsType + " 2:";
            ASPxLabelIdentityTicket.Text = Resx.IdentificationNo + " 1:";
            ASPxLabelIdentityTicket2.Text = Resx.IdentificationNo + " 2:";
            // The expiration date and place-of-emission labels carry no number, unlike the two
            // identification slots above them.
            ASPxLabelIdentityTicketDate.Text = Resx.ExpirationDate + ":";
            ASPxLabelIdentityTicketPlace.Text = Resx.PlaceOfEmission + ":";

            ASPxLabelPrimaveraCode.Text = Resx.ErpCode + ":";
            // The letters in parentheses are literal and not translated. They tie these labels to
            // the vacation grid captions and to the D and E legend set near the end. With C = 22,
            // D = 5 and E = 3, the formula in the balance label reads F = 22 - 5 - 3 = 14. Nothing
            // in this method computes that value; it is only caption text.
            ASPxLabelVacations.Text = Resx.NoOfDaysUsed + " (D+E):";
            ASPxLabelVacationsNotUsed.Text = Resx.NoOfDaysNotUsedInThePreviousYear + " (B):";

            ASPxLabelDaysToUse.Text = Resx.Balance + " (F=C-D-E):";
            // The A label carries no formula. The vacation grid's total column gets the same
            // resource and letter, but without the colon.
            ASPxLabelDaysToUseInYear.Text = Resx.NoDaysToUseInTheCurrentYear + " (A):";
            ASPxLabelCode.Text = Resx.Code + ":";
            ASPxLabelNotes.Text = Resx.Notes + ":";
            // Add, Edit and Delete are reused for many button groups in this method. Changing one
            // of these resources relabels every group at once.
            ASPxButton10.Text = Resx.Add;
            ASPxButton11.Text = Resx.Edit;
            ASPxButton12.Text = Resx.Delete;



            ASPxLabelAddress.Text = Resx.Address + ":";
            ASPxLabelNotas.Text = Resx.Notes + ":";
            ASPxLabelCity.Text = Resx.Locality + ":";
            ASPxLabelActiveDir.Text = Resx.ActiveDir + ":";
            ASPxLabelPostalCode.Text = Resx.PostalCode + ":";
            ASPxLabelMobilePhone.Text = Resx.Mobile + ":";
            ASPxLabelHousePhone.Text = Resx.Phone + ":";
            ASPxLabelPersonalEmail.Text = Resx.Email + ":";
            // Only the validator's error text is localized here; the pattern it checks is not
            // touched by this method.
            RegularExpressionValidator8.ErrorMessage = Resx.InvalidEmail;

            // Check boxes in this method take their resource with no colon. The only exceptions
            // are the all-reasons and two-factor check boxes near the end.
            ASPxCheckBoxContacts.Text = Resx.Contacts;

            // User, password, password confirmation and permissions labels, each with the appended
            // colon.
            ASPxLabel13.Text = Resx.User + ":";
            ASPxLabel8.Text = Resx.Password + ":";
            ASPxLabel10.Text = Resx.ConfirmationOfTheNewPassword + ":";
            ASPxLabel11.Text = Resx.Permissions + ":";
            ButtonAddNewSchedule.Text = Resx.AddSchedule;
            ButtonSave.Text = Resx.Save;
            ButtonBack.Text = Resx.Back;
            ASPxLabel3.Text = Resx.StartDate + ":";
            ASPxLabel7.Text = Resx.EndDate + ":";
            // These four check box captions are whole sentences held in resources, so their
            // wording and length depend entirely on the resource text.
            ASPxCheckBoxRemoveLunchHour.Text = Resx.AutomaticallyRemoveLunchtime;
            ASPxCheckBoxRemoveLunchHourWithoutMoviments.Text = Resx.RemoveBreakTimesIfThereAreNoMovements;
            ASPxCheckBoxExtraHoursIgnored.Text = Resx.IgnoreExtraHours;
            ASPxCheckBoxHolidaysIgnored.Text = Resx.TheHolidaysAreIgnored;
            ASPxLabelServices.Text = Resx.Services + ":";
            // Two controls carry the Services text: the labeled field gets a colon and the plain
            // label gets none.
            LabelServices.Text = Resx.Services;
            ASPxLabelServicesStartDate.Text = Resx.StartDate + ":";
            ASPxLabelServicesEndDate.Text = Resx.EndDate + ":";
            // ActiveM is used again for another active check box further down, so both read the
            // same word.
            ASPxCheckBoxActive.Text = Resx.ActiveM;
            ASPxLabelDependenceNumber.Text = Resx.DependenceNumber + ":";
            ASPxLabelChilds.Text = Resx.NumberOfChildren + ":";
            ASPxLabel17.Text = Resx.Phone + ":";
            ASPxLabel31.Text = Resx.CityOfWork + ":";
            ASPxLabel18.Text = Resx.Mobile + ":";
            ASPxLabelInitials.Text = Resx.Initials + ":";
            ASPxLabel4.Text = Resx.WeeklyHours + ":";
            ASPxLabel19.Text = Resx.Email + ":";
            ASPxLabel25.Text = Resx.ProfessionalCategory + ":";
            ASPxLabel26.Text = Resx.StartDate + ":";
            ASPxLabel27.Text = Resx.EndDate + ":";
            ASPxLabel16.Text = Resx.StartDate + ":";
            ASPxLabel39.Text = Resx.EndDate + ":";
            ASPxButtonNewCareer.Text = Resx.Add;
            ASPxButtonUpdateCareer.Text = Resx.Edit;
            ASPxButtonDeleteCareer.Text = Resx.Delete;
            // PIN, card and several NIB-type labels follow, each a single resource plus colon.
            ASPxLabel12.Text = Resx.Pin + ":";
            ASPxLabel14.Text = Resx.Card + ":";
            ASPxLabel30.Text = Resx.NibMealCard + ":";
            ASPxLabel15.Text = Resx.NIB + ":";
            ASPxLabel28.Text = Resx.NibOfExpenses + ":";
            ASPxLabel29.Text = Resx.NibSupplementary + ":";
            ASPxLabel20.Text = Resx.BloodType + ":";
            // Name and Contact each fill two numbered slots, using the same literal " 1:" and "
            // 2:" suffix pattern as the identification labels.
            ASPxLabel21.Text = Resx.Name + " 1:";
            ASPxLabel22.Text = Resx.Name + " 2:";
            ASPxLabel23.Text = Resx.Contact + " 1:";
            ASPxLabel24.Text = Resx.Contact + " 2:";


            //ADD - Departments
            ASPxLabel9.Text = Resx.Departments + ":";
            //DOCUMENTS
            btnUpload.Text = Resx.Load;
            // Both upload buttons read the Load resource, so they always show the same word.
            ButtonUploadDocument.Text = Resx.Load;

            //ADD - Personal
            ASPxLabelMaritalStatus.Text = Resx.MaritalStatus + ":";
            // Terminal name and device number labels.
            ASPxLabelDeviceName.Text = Resx.NameTerminal + ":";
            ASPxLabelDeviceNumber.Text = Resx.DeviceNumber + ":";

            // Professional situation, its number, and the public-service entry date labels.
            ASPxLabel33.Text = Resx.ProfessionalSituation + ":";
            ASPxLabel34.Text = Resx.NumberProfessionalSituation + ":";
            ASPxLabel32.Text = Resx.DatePublicServiceEntry + ":";
            ASPxLabelRegime.Text = Resx.Regime + ":";
            ASPxLabelPrice.Text = Resx.Price + ":";

            // The profile buttons reuse the shared Add, Edit and Delete strings.
            ASPxButtonSaveNewProfile.Text = Resx.Add;
            ASPxButtonRefreshProfile.Text = Resx.Edit;
            ASPxButtonDeleteProfile.Text = Resx.Delete;

            //ADD - SERVICES
            ASPxButtonServicesNew.Text = Resx.Add;
            ASPxButtonServicesEdit.Text = Resx.Edit;
            ASPxButtonServicesDelete.Text = Resx.Delete;

            // Package-hours value, balance, month and year labels, with check box and button
            // texts, follow the same pattern: labels get a colon and check boxes and buttons do
            // not.
            ASPxLabel38.Text = Resx.ValuePackageHours + ":";
            ASPxCheckBoxDefaultHourPackage.Text = Resx.UsesPackageHours;
            ASPxLabel35.Text = Resx.BalanceInsert + ":";
            ASPxCheckBoxNegative.Text = Resx.NegativeBalance;
            // The label is addressed by the name ASPxLabel000 as it stands; only its text is set
            // here.
            ASPxLabel000.Text = Resx.Month + ":";
            ASPxLabel37.Text = Resx.Year + ":";
            ASPxButtonPackageHoursAddBalance.Text = Resx.Add;
            ASPxButtonPackageHoursRemoveBalance.Text = Resx.Delete;
            // The clear button has its own resource rather than reusing Delete.
            ASPxButtonClearPackageHours.Text = Resx.ClearPackageHours;

            ASPxButton1.Text = Resx.Add;
            ASPxButton2.Text = Resx.Edit;
            ASPxButton3.Text = Resx.Delete;

            // Two controls show the same Contingent caption. Changing that one resource relabels
            // both.
            ASPxLabelContingent.Text = Resx.Contingent + ":";
            ASPxLabelContingentValues.Text = Resx.Contingent + ":";
            ASPxLabelCalcType.Text = Resx.CalcType + ":";
            ASPxLabelPeriod.Text = Resx.Period + ":";
            ASPxLabelDaysOrHours.Text = Resx.DaysOrHours + ":";
            ASPxLabelFixValue.Text = Resx.ValueFix + ":";
            ASPxLabelValue.Text = Resx.Value + ":";
            ASPxLabel42.Text = Resx.StartDate + ":";
            ASPxLabel44.Text = Resx.EndDate + ":";

            ASPxButton4.Text = Resx.Add;
            // In this triple the middle button reads Recalculate rather than Edit.
            ASPxButton5.Text = Resx.Recalculate;
            ASPxButton6.Text = Resx.Delete;

            // Leadership is also used for the Leader tab and for the superior-name column of the
            // leadership grid, so one resource names all three.
            ASPxLabelChefia.Text = Resx.Leadership + ":";
            ASPxLabelNivelChefia.Text = Resx.LeaderLevel + ":";
            ASPxLabelTipoAprov.Text = Resx.typeOfApproval + ":";

            ASPxButton7.Text = Resx.Add;
            ASPxButton8.Text = Resx.Edit;
            ASPxButton9.Text = Resx.Delete;

            ASPxLabelYear.Text = Resx.Year + ":";
            // Another Recalculate button, paired with the year label above it.
            ASPxButton13.Text = Resx.Recalculate;

            ASPxLabelDocName.Text = Resx.Name + ":";
            ASPxLabelExpDate.Text = Resx.ExpirationDate + ":";
            ASPxLabelExam.Text = Resx.Exam + ":";
            ASPxLabelExpDate2.Text = Resx.ExpirationDate + ":";
            ASPxLabelExamDate.Text = Resx.ExamDate + ":";
            ASPxLabelDescr.Text = Resx.Description + ":";
            ASPxButton14.Text = Resx.Add;
            ASPxButton15.Text = Resx.Edit;
            // The change-document button reads the same Edit string as the button before it.
            ASPxButtonChangeDocument.Text = Resx.Edit;
            ASPxButton16.Text = Resx.Delete;

            ASPxButton17.Text = Resx.Add;
            ASPxButton18.Text = Resx.Edit;
            ASPxButton19.Text = Resx.Delete;

            ASPxLabelOpReq.Text = Resx.OperationalSkill + ":";
            ASPxLabel41.Text = Resx.ExpirationDate + ":";
            ASPxLabelSkills.Text = Resx.Competence + ":";
            ASPxLabelExpDate3.Text = Resx.ExpirationDate + ":";
            ASPxButton20.Text = Resx.Add;
            ASPxButton21.Text = Resx.Edit;
            ASPxButton22.Text = Resx.Delete;
            // These two Delete buttons stand alone, outside any Add/Edit/Delete triple.
            ASPxButtonDeleteContracts.Text = Resx.Delete;
            ASPxButtonDeleteEmployeeWorkCity.Text = Resx.Delete;

            ASPxLabelSalaryType.Text = Resx.Type + ":";
            ASPxLabelSalaryDate.Text = Resx.Date + ":";
            ASPxLabelSalaryValue.Text = Resx.Value + ":";
            ASPxButtonSalaryAdd.Text = Resx.Add;
            ASPxButtonSalaryDelete.Text = Resx.Delete;

            // The same resource is reused later as the caption of the automatic-movements grid
            // column onlyAddIfHaveMovements.
            ASPxCheckBoxOnlyAddIfHaveMovements.Text = Resx.OnlyAddsMovementsIfThereAreDeviceMovements;
            ASPxButton26.Text = Resx.Add;
            ASPxButton27.Text = Resx.Edit;
            ASPxButtonDeleteTraining.Text = Resx.Delete;
            ASPxLabelTrain.Text = Resx.Name + ":";
            ASPxLabelDesc.Text = Resx.Description + ":";
            ASPxCheckBoxEficiency.Text = Resx.Efficiency;
            ASPxLabelDate.Text = Resx.Date + ":";
            ASPxCheckBoxPresent.Text = Resx.Present;
            ASPxLabelNHours.Text = Resx.NHours + ":";
            ASPxLabelArea.Text = Resx.Area + ":";
            ASPxLabelEntity.Text = Resx.TrainEntity + ":";
            ASPxLabelEntityName.Text = Resx.EntityName + ":";
            ASPxLabelIni.Text = Resx.Iniciative + ":";
            ASPxLabelCertify.Text = Resx.Certificado + ":";
            ASPxLabelVal.Text = Resx.Value + ":";
            ASPxLabelSchedule.Text = Resx.Schedule + ":";
            ASPxLabelTheme.Text = Resx.Theme + ":";

            ASPxButton29.Text = Resx.Add;
            ASPxButton30.Text = Resx.Edit;
            ASPxButton31.Text = Resx.Delete;
            // Restart completes this group of four buttons, in place of a third action.
            ASPxButton32.Text = Resx.Restart;

            ASPxLabelTime.Text = Resx.Hour + ":";
            // Active check box text, from the same ActiveM resource used earlier.
            ASPxCheckBoxAtive.Text = Resx.ActiveM;
            ASPxCheckBoxSchedule.Text = Resx.AccordingToSchedule;
            ASPxLabelIniDate.Text = Resx.StartDate + ":";
            ASPxLabelEndDate.Text = Resx.EndDate + ":";
            ASPxLabelMovimentType.Text = Resx.MovementType + ":";
            // This label ends with a colon although its resource reads like a setting name. The
            // colon comes from code, as it does for every other field label.
            ASPxLabelNoExport.Text = Resx.NotExportExtraHours + ":";
            ASPxCheckBoxDifferParameters.Text = Resx.difParameters;
            ASPxLabelInitHourNoc.Text = Resx.StartNocHour + ":";
            ASPxLabelEndHourNoc.Text = Resx.EndNocHour + ":";

            // Four permission check boxes, each captioned from its own resource with no colon.
            ASPxCheckBoxAllowMobileMovement.Text = Resx.AllowMobileMovement;
            ASPxCheckBoxAllowPortalMovement.Text = Resx.AllowPortalMovement;
            ASPxCheckBoxAllowTeleworkMovement.Text = Resx.AllowTeleworkMovement;
            ASPxCheckBoxAllowDrag.Text = Resx.AllowDrag;

            ASPxLabelFilePath.Text = Resx.Path + ":";

            // The list box lives inside the drop-down edit and is found by its id string. A
            // missing control gives null, and the block below is skipped. A control of another
            // type makes the direct cast throw, which is caught below and ends the whole method.
            ASPxListBox lb = (ASPxListBox)ASPxDropDownEditTypeOfLevel.FindControl("ASPxListBoxTypeOfLevel");
            if (lb != null)
            {
                // Each item is relabeled by its stored value, not by its position, so reordering
                // the items in markup does not change which text each gets.
                foreach (ListEditItem item in lb.Items)
                {
                    // Value is compared as a string, so a stored integer 0 and a stored "0" both
                    // match. An item whose Value is null makes ToString throw, which ends the
                    // method through the catch. Items with values other than 0, 1 or 2 keep their
                    // markup text.
                    if (item.Value.ToString().Equals("0"))
                    {
                        item.Text = Resx.Absences;
                    }
                    else if (item.Value.ToString().Equals("1"))
                    {
                        item.Text = Resx.Vacations;
                    }
                    else if (item.Value.ToString().Equals("2"))
                    {
                        item.Text = Resx.Movements;
                    }
                }
            }

            // The drop-down's text is built straight from the three resources, not from the list
            // items. It always lists all three, separated and ended by semicolons. With the words
            // Absences, Vacations and Movements it reads "Absences;Vacations;Movements;".
            ASPxDropDownEditTypeOfLevel.Text = Resx.Absences + ";" + Resx.Vacations + ";" + Resx.Movements + ";";

            // Privilege label.
            ASPxLabel36.Text = Resx.Privilege + ":";

            //Columns -------------- PACKAGE HOURS ----------------------
            for (int i = 0; i < ASPxGridViewPackageHours.Columns.Count; i++)
            {
                // The check compares the exact runtime class name. A column of any other class,
                // including a subclass of GridViewDataTextColumn whose name differs, is skipped
                // and keeps its markup caption. Passing the check makes the cast on the next lines
                // succeed.
                if ((ASPxGridViewPackageHours.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    // Matching uses the column's Name with an ordinal, case-sensitive comparison,
                    // so "Month" would not match. The separate ifs each test a distinct name, so
                    // at most one caption is set per column.
                    if (((GridViewDataTextColumn)ASPxGridViewPackageHours.Columns[i]).Name.Equals("month"))
                    {
                        ((ASPxGridViewPackageHours.Columns[i])).Caption = Resx.Month;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewPackageHours.Columns[i]).Name.Equals("year"))
                    {
                        ((ASPxGridViewPackageHours.Columns[i])).Caption = Resx.Year;
                    }
                    // Here "balance" gets the Balance resource and "balanceStr" gets BalanceHours,
                    // so the two balance columns get different captions.
                    if (((GridViewDataTextColumn)ASPxGridViewPackageHours.Columns[i]).Name.Equals("balance"))
                    {
                        ((ASPxGridViewPackageHours.Columns[i])).Caption = Resx.Balance;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewPackageHours.Columns[i]).Name.Equals("balanceStr"))
                    {
                        ((ASPxGridViewPackageHours.Columns[i])).Caption = Resx.BalanceHours;
                    }
                }
            }
            // The manual-adjustments grid uses the same four column names and captions as the grid
            // above. A column rename in markup has to be repeated in both loops.
            for (int i = 0; i < ASPxGridViewPackageHoursManual.Columns.Count; i++)
            {
                if ((ASPxGridViewPackageHoursManual.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    if (((GridViewDataTextColumn)ASPxGridViewPackageHoursManual.Columns[i]).Name.Equals("month"))
                    {
                        ((ASPxGridViewPackageHoursManual.Columns[i])).Caption = Resx.Month;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewPackageHoursManual.Columns[i]).Name.Equals("year"))
                    {
                        ((ASPxGridViewPackageHoursManual.Columns[i])).Caption = Resx.Year;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewPackageHoursManual.Columns[i]).Name.Equals("balance"))
                    {
                        ((ASPxGridViewPackageHoursManual.Columns[i])).Caption = Resx.Balance;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewPackageHoursManual.Columns[i]).Name.Equals("balanceStr"))
                    {
                        ((ASPxGridViewPackageHoursManual.Columns[i])).Caption = Resx.BalanceHours;
                    }
                }
            }

            //Columns -------------- CONTINGENTS ----------------------

            for (int i = 0; i < ASPxGridViewContingent.Columns.Count; i++)
            {
                // Same exact-type filter as the package-hours loops, applied to the contingents
                // grid.
                if ((ASPxGridViewContingent.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    if (((GridViewDataTextColumn)ASPxGridViewContingent.Columns[i]).Name.Equals("name"))
                    {
                        ((ASPxGridViewContingent.Columns[i])).Caption = Resx.Name;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewContingent.Columns[i]).Name.Equals("startDate"))
                    {
                        ((ASPxGridViewContingent.Columns[i])).Caption = Resx.StartDate;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewContingent.Columns[i]).Name.Equals("endDate"))
                    {
                        ((ASPxGridViewContingent.Columns[i])).Caption = Resx.EndDate;
                    }
                    // In this grid "balance" maps to TotalBalance, whereas the same column name in
                    // the package-hours grids maps to Balance. The caption depends on the grid as
                    // well as on the column name.
                    if (((GridViewDataTextColumn)ASPxGridViewContingent.Columns[i]).Name.Equals("balance"))
                    {
                        ((ASPxGridViewContingent.Columns[i])).Caption = Resx.TotalBalance;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewContingent.Columns[i]).Name.Equals("balanceUsed"))
                    {
                        ((ASPxGridViewContingent.Columns[i])).Caption = Resx.BalanceUsed;
                    }
                }
            }
            // The contingent-values grid gets the same five name-to-caption pairs as the
            // contingents grid above.
            for (int i = 0; i < ASPxGridViewContingentValues.Columns.Count; i++)
            {
                if ((ASPxGridViewContingentValues.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    if (((GridViewDataTextColumn)ASPxGridViewContingentValues.Columns[i]).Name.Equals("name"))
                    {
                        ((ASPxGridViewContingentValues.Columns[i])).Caption = Resx.Name;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewContingentValues.Columns[i]).Name.Equals("startDate"))
                    {
                        ((ASPxGridViewContingentValues.Columns[i])).Caption = Resx.StartDate;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewContingentValues.Columns[i]).Name.Equals("endDate"))
                    {
                        ((ASPxGridViewContingentValues.Columns[i])).Caption = Resx.EndDate;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewContingentValues.Columns[i]).Name.Equals("balance"))
                    {
                        ((ASPxGridViewContingentValues.Columns[i])).Caption = Resx.TotalBalance;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewContingentValues.Columns[i]).Name.Equals("balanceUsed"))
                    {
                        ((ASPxGridViewContingentValues.Columns[i])).Caption = Resx.BalanceUsed;
                    }
                }
            }

            //Columns -------------- DOCUMENTS ----------------------

            ASPxButtonNewDocument.Text = Resx.Add;
            // Delete and Download buttons for documents; the Add button just above uses the shared
            // Add string.
            ASPxButtonDeleteDocument.Text = Resx.Delete;
            ASPxButtonDownloadDocument.Text = Resx.Download;

            // Only the name and expirationDate columns of the documents grid are captioned; any
            // other column keeps its markup caption.
            for (int i = 0; i < ASPxGridViewDocuments.Columns.Count; i++)
            {
                if ((ASPxGridViewDocuments.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    if (((GridViewDataTextColumn)ASPxGridViewDocuments.Columns[i]).Name.Equals("name"))
                    {
                        ((ASPxGridViewDocuments.Columns[i])).Caption = Resx.Name;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewDocuments.Columns[i]).Name.Equals("expirationDate"))
                    {
                        ((ASPxGridViewDocuments.Columns[i])).Caption = Resx.ExpirationDate;
                    }
                }
            }

            //Columns -------------- PROFILE ----------------------

            for (int i = 0; i < ASPxGridViewProfile.Columns.Count; i++)
            {
                if ((ASPxGridViewProfile.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    // The profile grid names its date columns dataInit and dataEnd rather than
                    // startDate and endDate. Because matching is literal, a loop copied from
                    // another grid needs its names checked.
                    if (((GridViewDataTextColumn)ASPxGridViewProfile.Columns[i]).Name.Equals("schedule"))
                    {
                        ((ASPxGridViewProfile.Columns[i])).Caption = Resx.Schedule;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewProfile.Columns[i]).Name.Equals("dataInit"))
                    {
                        ((ASPxGridViewProfile.Columns[i])).Caption = Resx.StartDate;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewProfile.Columns[i]).Name.Equals("dataEnd"))
                    {
                        ((ASPxGridViewProfile.Columns[i])).Caption = Resx.EndDate;
                    }
                }
            }


            //Columns -------------- SERVICES ----------------------
            for (int i = 0; i < ASPxGridViewServices.Columns.Count; i++)
            {
                if ((ASPxGridViewServices.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    // In the services grid the "name" column is captioned Service, not Name as in
                    // other grids.
                    if (((GridViewDataTextColumn)ASPxGridViewServices.Columns[i]).Name.Equals("name"))
                    {
                        ((ASPxGridViewServices.Columns[i])).Caption = Resx.Service;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewServices.Columns[i]).Name.Equals("startDate"))
                    {
                        ((ASPxGridViewServices.Columns[i])).Caption = Resx.StartDate;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewServices.Columns[i]).Name.Equals("endDate"))
                    {
                        ((ASPxGridViewServices.Columns[i])).Caption = Resx.EndDate;
                    }
                }
            }

            //Columns -------------- CARRER ----------------------

            for (int i = 0; i < ASPxGridViewCarrerFunction.Columns.Count; i++)
            {
                if ((ASPxGridViewCarrerFunction.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    // Career columns carry career-prefixed names, and only these three are
                    // recognized.
                    if (((GridViewDataTextColumn)ASPxGridViewCarrerFunction.Columns[i]).Name.Equals("careerName"))
                    {
                        ((ASPxGridViewCarrerFunction.Columns[i])).Caption = Resx.ProfessionalCategory;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewCarrerFunction.Columns[i]).Name.Equals("careerStartDate"))
                    {
                        ((ASPxGridViewCarrerFunction.Columns[i])).Caption = Resx.StartDate;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewCarrerFunction.Columns[i]).Name.Equals("careerEndDate"))
                    {
                        ((ASPxGridViewCarrerFunction.Columns[i])).Caption = Resx.EndDate;
                    }
                }
            }



            //Columns -------------- GENDER ----------------------

            for (int i = 0; i < ASPxRadioButtonListGender.Items.Count; i++)
            {
                // Gender items are matched by stored value: 0 becomes Male and 1 becomes Female.
                // Items with other values keep their markup text, and a null Value throws and ends
                // the method.
                if ((ASPxRadioButtonListGender.Items[i].Value.ToString().Equals("0")))
                {
                    ASPxRadioButtonListGender.Items[i].Text = Resx.Male;

                }
                else if ((ASPxRadioButtonListGender.Items[i].Value.ToString().Equals("1")))
                {
                    ASPxRadioButtonListGender.Items[i].Text = Resx.Female;
                }
            }

            //Columns -------------- DEFICIENT ----------------------

            for (int i = 0; i < ASPxRadioButtonListDeficient.Items.Count; i++)
            {
                // For this list 0 is labeled No and 1 is labeled Yes.
                if ((ASPxRadioButtonListDeficient.Items[i].Value.ToString().Equals("0")))
                {
                    ASPxRadioButtonListDeficient.Items[i].Text = Resx.No;

                }
                else if ((ASPxRadioButtonListDeficient.Items[i].Value.ToString().Equals("1")))
                {
                    ASPxRadioButtonListDeficient.Items[i].Text = Resx.Yes;
                }
            }

            //Columns -------------- MARITAL STATUS ----------------------

            for (int i = 0; i < ASPxRadioButtonListMaritalStatus.Items.Count; i++)
            {
                // Six values, 0 to 5, each get a marital-status word. The else-if chain stops at
                // the first match, and an item with any other value keeps its markup text.
                if ((ASPxRadioButtonListMaritalStatus.Items[i].Value.ToString().Equals("0")))
                {
                    ASPxRadioButtonListMaritalStatus.Items[i].Text = Resx.Single;

                }
                else if ((ASPxRadioButtonListMaritalStatus.Items[i].Value.ToString().Equals("1")))
                {
                    ASPxRadioButtonListMaritalStatus.Items[i].Text = Resx.Married;

                }
                else if ((ASPxRadioButtonListMaritalStatus.Items[i].Value.ToString().Equals("2")))
                {
                    ASPxRadioButtonListMaritalStatus.Items[i].Text = Resx.Divorced;

                }
                else if ((ASPxRadioButtonListMaritalStatus.Items[i].Value.ToString().Equals("3")))
                {
                    ASPxRadioButtonListMaritalStatus.Items[i].Text = Resx.Widowed;

                }
                else if ((ASPxRadioButtonListMaritalStatus.Items[i].Value.ToString().Equals("4")))
                {
                    ASPxRadioButtonListMaritalStatus.Items[i].Text = Resx.UnmarriedPartners;

                }
                else if ((ASPxRadioButtonListMaritalStatus.Items[i].Value.ToString().Equals("5")))
                {
                    ASPxRadioButtonListMaritalStatus.Items[i].Text = Resx.Separate;

                }

            }

            //Columns -------------- PAGETABS ----------------------

            for (int i = 0; i < ASPxPageControl1.TabPages.Count; i++)
            {
                // Tabs are matched by their Name with an exact, case-sensitive comparison. Each
                // name here, spelled as it stands, must equal the tab name in markup or that tab
                // keeps its markup title. Tabs not listed are left unchanged.
                if ((ASPxPageControl1.TabPages[i].Name.Equals("DadosFunc")))
                {

                    ASPxPageControl1.TabPages[i].Text = Resx.PersonalInformation;

                }
                // The Leader tab reads Leadership, the same string as the leadership label and
                // grid column.
                if ((ASPxPageControl1.TabPages[i].Name.Equals("Leader")))
                {

                    ASPxPageControl1.TabPages[i].Text = Resx.Leadership;

                }
                if ((ASPxPageControl1.TabPages[i].Name.Equals("Ferias")))
                {

                    ASPxPageControl1.TabPages[i].Text = Resx.Vacations;

                }
                if ((ASPxPageControl1.TabPages[i].Name.Equals("Horarios")))
                {

                    ASPxPageControl1.TabPages[i].Text = Resx.Schedules;

                }
                if ((ASPxPageControl1.TabPages[i].Name.Equals("DadosUser")))
                {

                    ASPxPageControl1.TabPages[i].Text = Resx.UserData;

                }

                if ((ASPxPageControl1.TabPages[i].Name.Equals("Contats")))
                {
                    ASPxPageControl1.TabPages[i].Text = Resx.Contacts;

                }
                if ((ASPxPageControl1.TabPages[i].Name.Equals("Company")))
                {

                    ASPxPageControl1.TabPages[i].Text = Resx.CompanyData;

                }
                // The Career tab takes ProfessionalCategory, also used for the career grid's
                // category column and its label.
                if ((ASPxPageControl1.TabPages[i].Name.Equals("Career")))
                {

                    ASPxPageControl1.TabPages[i].Text = Resx.ProfessionalCategory;

                }

                if ((ASPxPageControl1.TabPages[i].Name.Equals("accessMethods")))
                {

                    ASPxPageControl1.TabPages[i].Text = Resx.AccessMethods;

                }
                if ((ASPxPageControl1.TabPages[i].Name.Equals("PackageHours")))
                {

                    ASPxPageControl1.TabPages[i].Text = Resx.PackageHours;

                }
                // This title is composed in code from two resources and a literal " - " separator.
                // With the words Package hours and Settings it reads "Package hours - Settings".
                if ((ASPxPageControl1.TabPages[i].Name.Equals("PackageHoursConfigs")))
                {

                    ASPxPageControl1.TabPages[i].Text = Resx.PackageHours + " - " + Resx.Settings;

                }
                // The contingents tab uses the plural resource Contingents, while the field labels
                // use the singular.
                if ((ASPxPageControl1.TabPages[i].Name.Equals("contingents")))
                {

                    ASPxPageControl1.TabPages[i].Text = Resx.Contingents;

                }

                if ((ASPxPageControl1.TabPages[i].Name.Equals("Documents")))
                {

                    ASPxPageControl1.TabPages[i].Text = Resx.Documents;

                }
                if ((ASPxPageControl1.TabPages[i].Name.Equals("AptitudeExams")))
                {

                    ASPxPageControl1.TabPages[i].Text = Resx.AptitudeExams;

                }
                if ((ASPxPageControl1.TabPages[i].Name.Equals("OperationReq")))
                {

                    ASPxPageControl1.TabPages[i].Text = Resx.OperationalSkills;

                }
                if ((ASPxPageControl1.TabPages[i].Name.Equals("Skills")))
                {

                    ASPxPageControl1.TabPages[i].Text = Resx.Competencies;

                }
                if ((ASPxPageControl1.TabPages[i].Name.Equals("Contract")))
                {

                    ASPxPageControl1.TabPages[i].Text = Resx.Contract;

                }
                if ((ASPxPageControl1.TabPages[i].Name.Equals("Training")))
                {

                    ASPxPageControl1.TabPages[i].Text = Resx.Training;


                }
                if ((ASPxPageControl1.TabPages[i].Name.Equals("AutomaticInsOuts")))
                {
                    ASPxPageControl1.TabPages[i].Text = Resx.AutomaticInsAndOuts;
                }
                if ((ASPxPageControl1.TabPages[i].Name.Equals("Parameters")))
                {
                    ASPxPageControl1.TabPages[i].Text = Resx.Parameters;
                }
                if ((ASPxPageControl1.TabPages[i].Name.Equals("Zones")))
                {
                    ASPxPageControl1.TabPages[i].Text = Resx.Zones;
                }
                if ((ASPxPageControl1.TabPages[i].Name.Equals("Tasks")))
                {
                    ASPxPageControl1.TabPages[i].Text = Resx.Tasks;
                }
                if ((ASPxPageControl1.TabPages[i].Name.Equals("Salary")))
                {
                    ASPxPageControl1.TabPages[i].Text = Resx.Salary;
                }
                // The last tab checked reuses TypeOfDocuments, also used for a field label and the
                // document-type permission label.
                if ((ASPxPageControl1.TabPages[i].Name.Equals("DocumentsType")))
                {
                    ASPxPageControl1.TabPages[i].Text = Resx.TypeOfDocuments;
                }
            }

            // Grids get a block of nine pager and text settings: empty pager summary, group panel
            // prompt, empty-data row, loading-panel text, the show-all button, both summary
            // formats, and the next and previous buttons. The loading panel reads the Refresh
            // resource.
            ASPxGridViewProfile.SettingsPager.Summary.EmptyText = Resx.NoDataForPages;
            ASPxGridViewProfile.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridViewProfile.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridViewProfile.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridViewProfile.SettingsPager.AllButton.Text = Resx.AllF;
            // Summary.AllPagesText and Summary.Text get the same Page02Records resource, so the
            // summary line does not change between paged and show-all views.
            ASPxGridViewProfile.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridViewProfile.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridViewProfile.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridViewProfile.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Same nine settings for the career grid, in the same order.
            ASPxGridViewCarrerFunction.SettingsPager.Summary.EmptyText = Resx.NoDataForPages;
            ASPxGridViewCarrerFunction.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridViewCarrerFunction.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridViewCarrerFunction.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridViewCarrerFunction.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridViewCarrerFunction.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridViewCarrerFunction.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridViewCarrerFunction.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridViewCarrerFunction.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Same nine settings for the contingents grid.
            ASPxGridViewContingent.SettingsPager.Summary.EmptyText = Resx.NoDataForPages;
            ASPxGridViewContingent.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridViewContingent.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridViewContingent.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridViewContingent.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridViewContingent.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridViewContingent.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridViewContingent.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridViewContingent.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Same nine settings for the documents grid.
            ASPxGridViewDocuments.SettingsPager.Summary.EmptyText = Resx.NoDataForPages;
            ASPxGridViewDocuments.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridViewDocuments.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridViewDocuments.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridViewDocuments.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridViewDocuments.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridViewDocuments.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridViewDocuments.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridViewDocuments.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Both package-hours grids get the full block, one after the other.
            ASPxGridViewPackageHours.SettingsPager.Summary.EmptyText = Resx.NoDataForPages;
            ASPxGridViewPackageHours.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridViewPackageHours.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridViewPackageHours.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridViewPackageHours.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridViewPackageHours.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridViewPackageHours.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridViewPackageHours.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridViewPackageHours.SettingsPager.PrevPageButton.Text = Resx.Previous;

            ASPxGridViewPackageHoursManual.SettingsPager.Summary.EmptyText = Resx.NoDataForPages;
            ASPxGridViewPackageHoursManual.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridViewPackageHoursManual.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridViewPackageHoursManual.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridViewPackageHoursManual.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridViewPackageHoursManual.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridViewPackageHoursManual.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridViewPackageHoursManual.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridViewPackageHoursManual.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Vacations grid pager and texts; its column captions are set further down.
            ASPxGridViewVacations.SettingsPager.Summary.EmptyText = Resx.NoDataForPages;
            ASPxGridViewVacations.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridViewVacations.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridViewVacations.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridViewVacations.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridViewVacations.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridViewVacations.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridViewVacations.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridViewVacations.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Exams grid pager and texts.
            ASPxGridViewExams.SettingsPager.Summary.EmptyText = Resx.NoDataForPages;
            ASPxGridViewExams.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridViewExams.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridViewExams.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridViewExams.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridViewExams.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridViewExams.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridViewExams.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridViewExams.SettingsPager.PrevPageButton.Text = Resx.Previous;


            // Operational-skills grid pager and texts.
            ASPxGridViewOpReq.SettingsPager.Summary.EmptyText = Resx.NoDataForPages;
            ASPxGridViewOpReq.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridViewOpReq.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridViewOpReq.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridViewOpReq.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridViewOpReq.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridViewOpReq.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridViewOpReq.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridViewOpReq.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Leadership grid pager and texts; its columns are captioned after the
            // automatic-movements columns.
            ASPxGridViewChefia.SettingsPager.Summary.EmptyText = Resx.NoDataForPages;
            ASPxGridViewChefia.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridViewChefia.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridViewChefia.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridViewChefia.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridViewChefia.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridViewChefia.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridViewChefia.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridViewChefia.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Skills grid pager and texts.
            ASPxGridViewSkills.SettingsPager.Summary.EmptyText = Resx.NoDataForPages;
            ASPxGridViewSkills.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridViewSkills.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridViewSkills.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridViewSkills.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridViewSkills.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridViewSkills.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridViewSkills.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridViewSkills.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // These two grids are passed to ConfigureGridResources rather than set line by line
            // like the others.
            ConfigureGridResources(ASPxGridViewContract);
            ConfigureGridResources(ASPxGridViewEmployeeWorkCity);

            // Training grid pager and texts, in the same nine-setting order.
            ASPxGridViewTraining.SettingsPager.Summary.EmptyText = Resx.NoDataForPages;
            ASPxGridViewTraining.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridViewTraining.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridViewTraining.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridViewTraining.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridViewTraining.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridViewTraining.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridViewTraining.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridViewTraining.SettingsPager.PrevPageButton.Text = Resx.Previous;



            // Automatic-movements grid pager and texts; its column captions follow once the
            // approval and vacation controls are set.
            ASPxGridViewAutomatic.SettingsPager.Summary.EmptyText = Resx.NoDataForPages;
            ASPxGridViewAutomatic.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridViewAutomatic.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridViewAutomatic.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridViewAutomatic.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridViewAutomatic.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridViewAutomatic.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridViewAutomatic.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridViewAutomatic.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Approval and password-change check boxes, captioned with no colon.
            ASPxCheckBoxAutomaticApproval.Text = Resx.AutomaticApproval;
            ASPxCheckBoxChangePasswordNextLogin.Text = Resx.ChangePasswordForNextUse;
            ASPxCheckBoxAdminApproval.Text = Resx.AdminPermissionsForApproval;

            // This button's text is a whole sentence from one resource.
            ASPxButtonDeletePersonalData.Text = Resx.DeleteEmployeeAndAllTheirData;

            LabelContact.Text = Resx.Contacts;
            LabelEmergencies.Text = Resx.Emergencies;

            // Labels and buttons for periods where vacations are not allowed, followed by that
            // grid's pager block.
            LabelVacationsNotAllowed.Text = Resx.HolidaysPeriodNot;
            LabelContigent.Text = Resx.CalcContingents;
            LabelPackageHours.Text = Resx.ManualAdjustments;
            ASPxButtonAddVacationsNotAllowed.Text = Resx.Add;
            ASPxButtonDeleteVacationsNotAllowed.Text = Resx.Delete;
            ASPxLabelVacationsNotAllowedStartDate.Text = Resx.StartDate + ":";
            ASPxLabelVacationsNotAllowedEndDate.Text = Resx.EndDate + ":";

            // Same nine settings for the not-allowed vacations grid.
            ASPxGridViewEmployeesNotAllowVacations.SettingsPager.Summary.EmptyText = Resx.NoDataForPages;
            ASPxGridViewEmployeesNotAllowVacations.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridViewEmployeesNotAllowVacations.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridViewEmployeesNotAllowVacations.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridViewEmployeesNotAllowVacations.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridViewEmployeesNotAllowVacations.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridViewEmployeesNotAllowVacations.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridViewEmployeesNotAllowVacations.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridViewEmployeesNotAllowVacations.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // The days-to-repeat label shares its resource with the daysToRepeat column captioned
            // just below.
            ASPxLabelDaysToRepeat.Text = Resx.DaysToRepeat + ":";
            // The automatic grid's five columns are matched by name; "time" gets Hour, and the
            // last column reuses the long movements-only sentence.
            for (int i = 0; i < ASPxGridViewAutomatic.Columns.Count; i++)
            {
                if ((ASPxGridViewAutomatic.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    if (((GridViewDataTextColumn)ASPxGridViewAutomatic.Columns[i]).Name.Equals("beginDate"))
                    {
                        ((ASPxGridViewAutomatic.Columns[i])).Caption = Resx.StartDate;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewAutomatic.Columns[i]).Name.Equals("endDate"))
                    {
                        ((ASPxGridViewAutomatic.Columns[i])).Caption = Resx.EndDate;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewAutomatic.Columns[i]).Name.Equals("time"))
                    {
                        ((ASPxGridViewAutomatic.Columns[i])).Caption = Resx.Hour;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewAutomatic.Columns[i]).Name.Equals("daysToRepeat"))
                    {
                        ((ASPxGridViewAutomatic.Columns[i])).Caption = Resx.DaysToRepeat;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewAutomatic.Columns[i]).Name.Equals("onlyAddIfHaveMovements"))
                    {
                        ((ASPxGridViewAutomatic.Columns[i])).Caption = Resx.OnlyAddsMovementsIfThereAreDeviceMovements;
                    }
                }
            }

            // Leadership grid columns: superiorName gets Leadership, level gets LeaderLevel and
            // typeOfLevelText gets typeOfApproval, matching the three leadership field labels.
            for (int i = 0; i < ASPxGridViewChefia.Columns.Count; i++)
            {
                if ((ASPxGridViewChefia.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    if (((GridViewDataTextColumn)ASPxGridViewChefia.Columns[i]).Name.Equals("superiorName"))
                    {
                        ((ASPxGridViewChefia.Columns[i])).Caption = Resx.Leadership;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewChefia.Columns[i]).Name.Equals("level"))
                    {
                        ((ASPxGridViewChefia.Columns[i])).Caption = Resx.LeaderLevel;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewChefia.Columns[i]).Name.Equals("typeOfLevelText"))
                    {
                        ((ASPxGridViewChefia.Columns[i])).Caption = Resx.typeOfApproval;
                    }

                }
            }
            // Training columns: the hours column is named numberOfHoursStr, so that exact name
            // must be kept for its caption to apply.
            for (int i = 0; i < ASPxGridViewTraining.Columns.Count; i++)
            {
                if ((ASPxGridViewTraining.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    if (((GridViewDataTextColumn)ASPxGridViewTraining.Columns[i]).Name.Equals("name"))
                    {
                        ((ASPxGridViewTraining.Columns[i])).Caption = Resx.Name;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewTraining.Columns[i]).Name.Equals("dateTraining"))
                    {
                        ((ASPxGridViewTraining.Columns[i])).Caption = Resx.Date;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewTraining.Columns[i]).Name.Equals("description"))
                    {
                        ((ASPxGridViewTraining.Columns[i])).Caption = Resx.Description;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewTraining.Columns[i]).Name.Equals("numberOfHoursStr"))
                    {
                        ((ASPxGridViewTraining.Columns[i])).Caption = Resx.NHours;
                    }
                }
            }
            // Skills and operational-skills grids both use name and dateEnd, and both caption
            // dateEnd as ExpirationDate.
            for (int i = 0; i < ASPxGridViewSkills.Columns.Count; i++)
            {
                if ((ASPxGridViewSkills.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    if (((GridViewDataTextColumn)ASPxGridViewSkills.Columns[i]).Name.Equals("name"))
                    {
                        ((ASPxGridViewSkills.Columns[i])).Caption = Resx.Name;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewSkills.Columns[i]).Name.Equals("dateEnd"))
                    {
                        ((ASPxGridViewSkills.Columns[i])).Caption = Resx.ExpirationDate;
                    }
                }
            }
            for (int i = 0; i < ASPxGridViewOpReq.Columns.Count; i++)
            {
                if ((ASPxGridViewOpReq.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    if (((GridViewDataTextColumn)ASPxGridViewOpReq.Columns[i]).Name.Equals("name"))
                    {
                        ((ASPxGridViewOpReq.Columns[i])).Caption = Resx.Name;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewOpReq.Columns[i]).Name.Equals("dateEnd"))
                    {
                        ((ASPxGridViewOpReq.Columns[i])).Caption = Resx.ExpirationDate;
                    }
                }
            }
            // Exams columns: the exam date column is named exameDate as it stands, and a name that
            // differs in markup gets no caption.
            for (int i = 0; i < ASPxGridViewExams.Columns.Count; i++)
            {
                if ((ASPxGridViewExams.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    if (((GridViewDataTextColumn)ASPxGridViewExams.Columns[i]).Name.Equals("name"))
                    {
                        ((ASPxGridViewExams.Columns[i])).Caption = Resx.Name;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewExams.Columns[i]).Name.Equals("expirationDate"))
                    {
                        ((ASPxGridViewExams.Columns[i])).Caption = Resx.ExpirationDate;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewExams.Columns[i]).Name.Equals("exameDate"))
                    {
                        ((ASPxGridViewExams.Columns[i])).Caption = Resx.ExamDate;
                    }

                    if (((GridViewDataTextColumn)ASPxGridViewExams.Columns[i]).Name.Equals("description"))
                    {
                        ((ASPxGridViewExams.Columns[i])).Caption = Resx.Description;
                    }
                }
            }
            // In the salary grid the "name" column is captioned Type, not Name.
            for (int i = 0; i < ASPxGridViewSalary.Columns.Count; i++)
            {
                if ((ASPxGridViewSalary.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    if (((GridViewDataTextColumn)ASPxGridViewSalary.Columns[i]).Name.Equals("name"))
                    {
                        ((ASPxGridViewSalary.Columns[i])).Caption = Resx.Type;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewSalary.Columns[i]).Name.Equals("date"))
                    {
                        ((ASPxGridViewSalary.Columns[i])).Caption = Resx.Date;
                    }

                    if (((GridViewDataTextColumn)ASPxGridViewSalary.Columns[i]).Name.Equals("value"))
                    {
                        ((ASPxGridViewSalary.Columns[i])).Caption = Resx.Value;
                    }

                }
            }
            // Only the two date columns of the not-allowed vacations grid are captioned.
            for (int i = 0; i < ASPxGridViewEmployeesNotAllowVacations.Columns.Count; i++)
            {
                if ((ASPxGridViewEmployeesNotAllowVacations.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    if (((GridViewDataTextColumn)ASPxGridViewEmployeesNotAllowVacations.Columns[i]).Name.Equals("startDate"))
                    {
                        ((ASPxGridViewEmployeesNotAllowVacations.Columns[i])).Caption = Resx.StartDate;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewEmployeesNotAllowVacations.Columns[i]).Name.Equals("endDate"))
                    {
                        ((ASPxGridViewEmployeesNotAllowVacations.Columns[i])).Caption = Resx.EndDate;
                    }
                }
            }

            // The fingerprint and face deletion buttons each get their own resource.
            ASPxButtonDeleteFingerPrints.Text = Resx.DeleteFingerprints;
            ASPxButtonDeleteFaces.Text = Resx.DeleteFaces;


            // Unlike the rest, these four strings go into page fields instead of controls. They
            // hold the two confirmation prompts and their confirm and cancel words, and other code
            // on the page can read them after this method runs.
            deleteFingerPrint = Resx.SureDeleteAllFingerPrints;
            deleteFaces = Resx.SureDeleteAllFaces;
            yes = Resx.Confirm;
            no = Resx.Cancel;

            ASPxLabelHourPackageFirstToExtraHours.Text = Resx.HourPackageFirstToExtraHours + ":";
            // Tooltips carry the longer explanation resources, each ending in Info, while the
            // paired labels carry the short names with a colon.
            ASPxSpinEditHourPackageFirstToExtraHours.ToolTip = Resx.HourPackageFirstToExtraHoursInfo;
            ASPxLabelHourPackageFirstToPackageHours.Text = Resx.HourPackageFirstToPackageHours + ":";
            ASPxSpinEditHourPackageFirstToPackageHours.ToolTip = Resx.HourPackageFirstToPackageHoursInfo;
            ASPxLabelHoursPackagePercent.Text = Resx.HoursPackagePercent + ":";
            ASPxSpinEditHoursPackagePercent.ToolTip = Resx.HoursPackagePercentInfo;
            // The two negative-limit labels have no tooltips.
            ASPxLabelHourPackageMaxDayMinutesNegative.Text = Resx.MaximumTimeToCountPerDayMinutesNegative + ":";
            ASPxLabelHourPackageMaxMonthMinutesNegative.Text = Resx.MaximumAmountPerMonthMinutesNegative + ":";

            // Zones grid pager and texts.
            ASPxGridViewZones.SettingsPager.Summary.EmptyText = Resx.NoDataForPages;
            ASPxGridViewZones.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridViewZones.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridViewZones.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridViewZones.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridViewZones.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridViewZones.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridViewZones.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridViewZones.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Document-types grid pager and texts.
            ASPxGridViewDocumentsType.SettingsPager.Summary.EmptyText = Resx.NoDataForPages;
            ASPxGridViewDocumentsType.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridViewDocumentsType.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridViewDocumentsType.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridViewDocumentsType.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridViewDocumentsType.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridViewDocumentsType.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridViewDocumentsType.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridViewDocumentsType.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Tasks grid pager and texts.
            ASPxGridViewTasks.SettingsPager.Summary.EmptyText = Resx.NoDataForPages;
            ASPxGridViewTasks.SettingsText.GroupPanel = Resx.GroupColumns;
            ASPxGridViewTasks.SettingsText.EmptyDataRow = Resx.NoData;
            ASPxGridViewTasks.SettingsLoadingPanel.Text = Resx.Refresh;
            ASPxGridViewTasks.SettingsPager.AllButton.Text = Resx.AllF;
            ASPxGridViewTasks.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
            ASPxGridViewTasks.SettingsPager.Summary.Text = Resx.Page02Records;
            ASPxGridViewTasks.SettingsPager.NextPageButton.Text = Resx.Next;
            ASPxGridViewTasks.SettingsPager.PrevPageButton.Text = Resx.Previous;

            // Zone controls: a check box for all zones, a label, and add and delete buttons. The
            // loop below captions the grid's single name column.
            ASPxCheckBoxAllZones.Text = Resx.AllowMovementsInAllZones;
            ASPxLabelZone.Text = Resx.Zones + ":";
            ASPxButtonZoneAdd.Text = Resx.Add;
            ASPxButtonZonesDelete.Text = Resx.Delete;
            for (int i = 0; i < ASPxGridViewZones.Columns.Count; i++)
            {
                if ((ASPxGridViewZones.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    if (((GridViewDataTextColumn)ASPxGridViewZones.Columns[i]).Name.Equals("name"))
                    {
                        ((ASPxGridViewZones.Columns[i])).Caption = Resx.Name;
                    }
                }
            }

            // Document-type permission controls use the same label, buttons and name-column
            // pattern as the zones.
            ASPxLabelDocumentsTypePermission.Text = Resx.TypeOfDocuments + ":";
            ASPxButtonDocumentsTypeAdd.Text = Resx.Add;
            ASPxButtonDocumentsTypeDelete.Text = Resx.Delete;
            for (int i = 0; i < ASPxGridViewDocumentsType.Columns.Count; i++)
            {
                if ((ASPxGridViewDocumentsType.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    if (((GridViewDataTextColumn)ASPxGridViewDocumentsType.Columns[i]).Name.Equals("name"))
                    {
                        ((ASPxGridViewDocumentsType.Columns[i])).Caption = Resx.Name;
                    }
                }
            }

            // Task controls follow the same pattern, with their own all-tasks check box.
            ASPxCheckBoxAllowAllTasks.Text = Resx.AllowMovementsAllTasks;
            ASPxLabelTasks.Text = Resx.Tasks + ":";
            ASPxButtonTasksAdd.Text = Resx.Add;
            ASPxButtonTasksDelete.Text = Resx.Delete;
            for (int i = 0; i < ASPxGridViewTasks.Columns.Count; i++)
            {
                if ((ASPxGridViewTasks.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    if (((GridViewDataTextColumn)ASPxGridViewTasks.Columns[i]).Name.Equals("name"))
                    {
                        ((ASPxGridViewTasks.Columns[i])).Caption = Resx.Name;
                    }
                }
            }

            // Vacation grid captions repeat the letters from the labels. The total column shows A,
            // older shows B, used shows D+E, and unused shows the F=C-D-E formula. The last two
            // keep the trailing colon of the label text.
            for (int i = 0; i < ASPxGridViewVacations.Columns.Count; i++)
            {
                if ((ASPxGridViewVacations.Columns[i]).GetType().Name == "GridViewDataTextColumn")
                {
                    if (((GridViewDataTextColumn)ASPxGridViewVacations.Columns[i]).Name.Equals("year"))
                    {
                        ((ASPxGridViewVacations.Columns[i])).Caption = Resx.Year;
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewVacations.Columns[i]).Name.Equals("total"))
                    {
                        ((ASPxGridViewVacations.Columns[i])).Caption = Resx.NoDaysToUseInTheCurrentYear + " (A)";
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewVacations.Columns[i]).Name.Equals("older"))
                    {
                        ((ASPxGridViewVacations.Columns[i])).Caption = Resx.NoOfDaysNotUsedInThePreviousYear + " (B)";
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewVacations.Columns[i]).Name.Equals("used"))
                    {
                        ((ASPxGridViewVacations.Columns[i])).Caption = Resx.NoOfDaysUsed + " (D+E):";
                    }
                    if (((GridViewDataTextColumn)ASPxGridViewVacations.Columns[i]).Name.Equals("unused"))
                    {
                        ((ASPxGridViewVacations.Columns[i])).Caption = Resx.Balance + " (F=C-D-E):";
                    }
                }
            }

            // Three mobile-related check boxes, each captioned from a single sentence resource.
            ASPxCheckBoxNotAllowRemoveSendPosition.Text = Resx.NotAllowRemoveSendPosition;

            ASPxCheckBoxNeedToSendDetails.Text = Resx.RequiredSendDetailsMobile;

            ASPxCheckBoxAllowOfflineMovements.Text = Resx.AllowOfflineAppointmentsMobileApp;

            // The legend explains only E and D. The prefixes "E = " and "D = " are literal, so the
            // letters stay the same in every language.
            LabelVacationsLegendE.Text = "E = " + Resx.AbsencesDueToVacationsOfYear;
            LabelVacationsLegendD.Text = "D = " + Resx.NumberOfDaysApproved;

            // Company number, time zone and absence-reason labels.
            ASPxLabelCompanyNumber.Text = Resx.NEnterprise + ":";
            ASPxLabelGmtTime.Text = Resx.TimeZone + ":";
            ASPxLabelReason.Text = Resx.ReasonsAbsences + ":";

            // These two check boxes get a trailing colon, unlike every other check box in this
            // method.
            ASPxCheckBoxAllReasonsAvailable.Text = Resx.AllReasonsAvailable + ":";
            ASPxCheckBoxNeed2FA.Text = Resx.NeedTwoFactorAuth + ":";

            // Package-hours settings: check boxes take whole-sentence resources, and the minute
            // and day labels below them get the colon.
            ASPxCheckBoxPackageDiffer.Text = Resx.differentPackageHoursConfigurations;
            ASPxCheckBoxAutoApprove.Text = Resx.ApprovePackageHoursAutomatically;
            ASPxCheckBoxNegativeValues.Text = Resx.AllowNegativeTotalValues;
            ASPxLabelDaysPackagePos.Text = Resx.DaysUsingPackageHoursPositive + ":";
            ASPxLabelDaysPackageNeg.Text = Resx.DaysUsingPackageHoursNegative + ":";
            ASPxCheckBoxPermitDiscount.Text = Resx.DiscountPackageHoursIfEffectiveWorkLessExpected;
            ASPxCheckBoxAutoUsePackage.Text = Resx.AutomaticallyDeductPackageHoursInFaults;
            ASPxCheckBoxPermitDiscountFullDay.Text = Resx.AllowDiscountIfTheEmployeeLacksAFullDay;
            ASPxCheckBoxAutoUsePackageDelays.Text = Resx.AutomaticallyDeductPackageHoursInDelays;
            ASPxCheckBoxHourPackageNotCount.Text = Resx.HourPackageNotCountNightWork;
            ASPxCheckBoxHolidayFullDay.Text = Resx.WorkOnHolidaysFullDayWorkAccountForPackageHours;
            ASPxLabelMinTime.Text = Resx.TimeMinToCountPerDayMinutes + ":";
            ASPxLabelMaxValue.Text = Resx.MaximumAmountPerMonthMinutes + ":";
            ASPxLabelHourPackageMaxQuarterPass.Text = Resx.HourPackageMaxQuarterPass + ":";
            ASPxLabelMaxTime.Text = Resx.MaximumTimeToCountPerDayMinutes + ":";
            ASPxLabelMinMonth.Text = Resx.MinutesThatGoToNextMonth + ":";

            // The second check box gets both a caption and a longer tooltip from a separate Info
            // resource.
            ASPxCheckBoxRequiredApprovalMovementsOutsideSchedule.Text = Resx.RequiredApprovalOfMovementsOutsideWorkingHours;
            ASPxCheckBoxRejectedMovementsOutsideScheduleCreateMovementOnSchedule.Text = Resx.RejectedMovementsOutsideWorkingHoursKeepTheTimeOfDay;
            ASPxCheckBoxRejectedMovementsOutsideScheduleCreateMovementOnSchedule.ToolTip = Resx.RejectedMovementsOutsideWorkingHoursKeepTheTimeOfDayInfo;

            // Two labels for pharmaceutical association numbers.
            ASPxLabelPharmaceuticalAssociationRegistrationNumber.Text = Resx.RegistrationNumberInThePharmaceuticalOrder + ":";
            ASPxLabelPharmaceuticalAssociationProfessionalCard.Text = Resx.ProfessionalCardNumberInThePharmacistOrder + ":";

            // Insurance type, company, policy and date labels.
            ASPxLabelInsuranceType.Text = Resx.TypeOfInsurance + ":";
            ASPxLabelInsuranceCompany.Text = Resx.InsuranceCompany + ":";
            ASPxLabelInsurancePolicy.Text = Resx.PolicyNo + ":";
            ASPxLabelInsuranceStartDate.Text = Resx.InsuranceStartDate + ":";
            ASPxLabelInsuranceEndDate.Text = Resx.InsuranceEndDate + ":";

            // The consult button for training reads Consult.
            ASPxButtonConsultTraining.Text = Resx.Consult;

            // This label has no colon, while its spin edit gets an explanatory tooltip.
            ASPxLabelHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Text = Resx.NumberOfMinutesToAccumulateForEachOvertime;
            ASPxSpinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours.ToolTip = Resx.NumberOfMinutesToAccumulateForEachOvertimeInfo;
            ASPxLabelHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text = Resx.DaysWhereTheParameterNumberOfMinutesToAccumulateForEachOvertimeIsUsed + ":";
            ASPxCheckBoxHourPackageOnlyUnroundedTimeOfExtraHoursCounts.Text = Resx.OnlyTheUnroundedTimeOfOvertimeCountsForTheHourlyPool;
            ASPxCheckBoxHourPackageOnlyUnroundedTimeOfExtraHoursCounts.ToolTip = Resx.OnlyTheUnroundedTimeOfOvertimeCountsForTheHourlyPoolInfo;
            // The literal " (%):" suffix is appended after each percentage resource, so the
            // percent sign and colon stay the same across languages. Six labels use it: first,
            // second and third hour, Saturday, Sunday and holiday.
            ASPxLabelHourPackageFirstHourPercentage.Text = Resx.PercentageOfFirstHour + " (%):";
            ASPxLabelHourPackageSecondHourPercentage.Text = Resx.PercentageOfSecondHour + " (%):";
            ASPxLabelHourPackageThirdHourPercentage.Text = Resx.PercentageOfThirdHour + " (%):";
            ASPxLabelHourPackageSaturdayPercentage.Text = Resx.PercentageOfHoursWorkedOnSaturdays + " (%):";
            ASPxLabelHourPackageSundayPercentage.Text = Resx.PercentageOfHoursWorkedOnSundays + " (%):";
            ASPxLabelHourPackageHolidayPercentage.Text = Resx.PercentageOfHoursWorkedOnHolidays + " (%):";

            // The justification check box caption is a whole sentence.
            ASPxCheckBoxHourPackageNeedEmployeeJustification.Text = Resx.JustificationByTheEmployeeBeforeGoingToApproval;
            // These holiday fixed-value labels get no colon, and each paired spin edit gets a
            // tooltip from the matching Info resource.
            ASPxLabelHourPackageHolidayFixedValue.Text = Resx.hourPackageHolidayFixedValue;
            ASPxSpinEditHourPackageHolidayFixedValue.ToolTip = Resx.hourPackageHolidayFixedValueInfo;

            ASPxLabelHourPackageHolidayMinTimeToUseFixedValue.Text = Resx.hourPackageHolidayMinTimeToUseFixedValue;
            ASPxSpinEditHourPackageHolidayMinTimeToUseFixedValue.ToolTip = Resx.hourPackageHolidayMinTimeToUseFixedValueInfo;

            // Each of the three moves-per-day check boxes gets a caption and a tooltip from its
            // own pair of resources.
            ASPxCheckBoxoneMoveADay.Text = Resx.OneMoveADay;
            ASPxCheckBoxoneMoveADay.ToolTip = Resx.OneMoveADayInfo;
            ASPxCheckBoxtwoMovesADay.Text = Resx.TwoMovesADay;
            ASPxCheckBoxtwoMovesADay.ToolTip = Resx.TwoMovesADayInfo;
            ASPxCheckBoxfourMovesADay.Text = Resx.FourMovesADay;
            ASPxCheckBoxfourMovesADay.ToolTip = Resx.FourMovesADayInfo;
        }
        catch (Exception ex)
        {
            // The exception goes to Log.Error with an empty message, and the method then returns
            // normally. The caller is not told that part of the page kept its markup text.
            Log.Error("", ex);
        }
    }





}
