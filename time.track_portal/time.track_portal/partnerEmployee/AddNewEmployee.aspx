<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AddNewEmployee.aspx.cs" Inherits="AddNewEmployee" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web" TagPrefix="dx" %>
<%@ Register Src="~/time.track_portal/controls/SelectionTree.ascx" TagPrefix="uc" TagName="SelectionTree" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <title>time.track</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1><asp:Label ID="LabelPageTitle" runat="server" /></h1>
        <dx:ASPxImage ID="ASPxImagePhoto" runat="server" />
        <asp:Button ID="ButtonSave" runat="server" />
        <asp:Button ID="ButtonBack" runat="server" CausesValidation="false" />
        <dx:ASPxPageControl ID="ASPxPageControl1" runat="server">
            <TabPages>
<dx:TabPage Name="DadosFunc">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <div><uc:SelectionTree ID="SelectionTree" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxNumber" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelName" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelNotes" runat="server" /></div>
        <div><dx:ASPxMemo ID="ASPxMemoNotes" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelDateBirth" runat="server" /></div>
        <div><dx:ASPxDateEdit ID="ASPxDateEditDateBirth" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelEntryDate" runat="server" /></div>
        <div><dx:ASPxDateEdit ID="ASPxDateEditEntryDate" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelExitDate" runat="server" /></div>
        <div><dx:ASPxDateEdit ID="ASPxDateEditExitDate" runat="server" /></div>
        <div><dx:ASPxDateEdit ID="ASPxDateEditA1" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelIdentityTicket" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxIdentityTicket" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelIdentityTicket2" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxIdentityTicket2" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelIdentityTicketPlace" runat="server" /></div>
        <div><dx:ASPxComboBox ID="ASPxComboBoxIdentityTicketPlace" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelFiscalNumber" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxFiscalNumber" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelGender" runat="server" /></div>
        <dx:ASPxRadioButtonList ID="ASPxRadioButtonListGender" runat="server">
            <Items>
                <dx:ListEditItem Value="0" Text="Male" />
                <dx:ListEditItem Value="1" Text="Female" />
            </Items>
        </dx:ASPxRadioButtonList>
        <dx:ASPxRadioButtonList ID="ASPxRadioButtonListDeficient" runat="server">
            <Items>
                <dx:ListEditItem Value="0" Text="No" />
                <dx:ListEditItem Value="1" Text="Yes" />
            </Items>
        </dx:ASPxRadioButtonList>
        <div><dx:ASPxLabel ID="ASPxLabelMaritalStatus" runat="server" /></div>
        <dx:ASPxRadioButtonList ID="ASPxRadioButtonListMaritalStatus" runat="server">
            <Items>
                <dx:ListEditItem Value="0" Text="Single" />
                <dx:ListEditItem Value="1" Text="Married" />
                <dx:ListEditItem Value="2" Text="Divorced" />
                <dx:ListEditItem Value="3" Text="Widowed" />
                <dx:ListEditItem Value="4" Text="Unmarried partners" />
                <dx:ListEditItem Value="5" Text="Separate" />
            </Items>
        </dx:ASPxRadioButtonList>
        <div><dx:ASPxLabel ID="ASPxLabelAgeShow" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelServiceShow" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelIdentityTicketDate" runat="server" /></div>
        <div><dx:ASPxDateEdit ID="ASPxDateEditIdentityTicketDate" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelNationality" runat="server" /></div>
        <div><dx:ASPxComboBox ID="ASPxComboBoxNationality" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelPassportCountry" runat="server" /></div>
        <div><dx:ASPxComboBox ID="ASPxComboBoxPassportCountry" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelCountry" runat="server" /></div>
        <div><dx:ASPxComboBox ID="ASPxComboBoxCountry" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelSocialSecurity" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxSocialSecurity" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelDependenceNumber" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditDependenceNumber" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelChilds" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditChilds" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelAcademicDegree" runat="server" /></div>
        <div><dx:ASPxComboBox ID="ASPxComboBoxAcademicDegree" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelIdentityTicketType1" runat="server" /></div>
        <div><dx:ASPxComboBox ID="ASPxComboBoxIdentityTicketType1" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelIdentityTicketType2" runat="server" /></div>
        <div><dx:ASPxComboBox ID="ASPxComboBoxIdentityTicketType2" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelActiveDir" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxActiveDir" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxDifferentTypeExtraHours" runat="server" Text="Different types of extra hours" /></div>
        <dx:ASPxGridView ID="ASPxGridViewEmployeesTypeExtraHours" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="name" FieldName="name" Caption="Type of extra hours" />
            </Columns>
        </dx:ASPxGridView>
        <div><dx:ASPxLabel ID="ASPxLabelNum" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabeAge" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel1" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel2" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelDef" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel40" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelCode" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton10" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton11" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton12" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelNotas" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel9" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton1" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton2" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton3" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonDeletePersonalData" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="Contats">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <div><dx:ASPxLabel ID="ASPxLabelAddress" runat="server" /></div>
        <div><dx:ASPxMemo ID="ASPxMemoAddress" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelPostalCode" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxPostalCode" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelHousePhone" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxHousePhone" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelPersonalEmail" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxPersonalEmail" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelCity" runat="server" /></div>
        <div><dx:ASPxComboBox ID="ASPxComboBoxCity" runat="server" /></div>
        <div><dx:ASPxComboBox ID="ASPxComboBoxWorkCity" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelMobilePhone" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxMobilePhone" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxCompanyCellPhone" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxCompanyPhone" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxCompanyEmail" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxEmergencyContactName1" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxEmergencyContact1" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxEmergencyContactName2" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxEmergencyContact2" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxBloodType" runat="server" /></div>
        <div><asp:RegularExpressionValidator ID="RegularExpressionValidator8" runat="server" ControlToValidate="ASPxTextBoxPersonalEmail" Display="Dynamic" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxContacts" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel17" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel18" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel19" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel20" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel21" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel22" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel23" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel24" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonDeleteEmployeeWorkCity" runat="server" /></div>
        <dx:ASPxGridView ID="ASPxGridViewEmployeeWorkCity" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="cityName" FieldName="cityName" Caption="City of work" />
                <dx:GridViewDataTextColumn Name="startDate" FieldName="startDate" Caption="Start date" />
            </Columns>
        </dx:ASPxGridView>
        <div><asp:Label ID="LabelContact" runat="server" /></div>
        <div><asp:Label ID="LabelEmergencies" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="Company">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <div><dx:ASPxTextBox ID="ASPxTextBoxNumberProfessionalSituation" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxProfessionalSituation" runat="server" /></div>
        <div><dx:ASPxDateEdit ID="ASPxDateEditPublicFunctionJoinDate" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelRegime" runat="server" /></div>
        <div><dx:ASPxComboBox ID="ASPxComboBoxRegime" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxWeekHours" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxPrimaverCode" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelInitials" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxInitials" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxNib" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxNib2" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxNib3" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxNib4" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelPrice" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxPrice" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelCompanyNumber" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxCompanyNumber" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelPharmaceuticalAssociationRegistrationNumber" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxPharmaceuticalAssociationRegistrationNumber" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelPharmaceuticalAssociationProfessionalCard" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxPharmaceuticalAssociationProfessionalCard" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelInsuranceType" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxInsuranceType" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelInsuranceCompany" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxInsuranceCompany" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelInsurancePolicy" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxInsurancePolicy" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelInsuranceStartDate" runat="server" /></div>
        <div><dx:ASPxDateEdit ID="ASPxDateEditInsuranceStartDate" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelInsuranceEndDate" runat="server" /></div>
        <div><dx:ASPxDateEdit ID="ASPxDateEditInsuranceEndDate" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxdislocated" runat="server" Text="Dislocated" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxmeasure" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxmeasureDescription" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxhumanResourcesArea" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxhumanResourcesAreaDescription" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxhumanResourcesSubarea" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxhumanResourcesSubareaDescription" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxemployeeGroup" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxemployeeGroupDescription" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxemployeeSubgroup" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxemployeeSubgroupDescription" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxprocessingArea" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxprocessingAreaDescription" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxposition" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxpositionDescription" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxprofession" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxprofessionDescription" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel4" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelPrimaveraCode" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelServices" runat="server" /></div>
        <div><asp:Label ID="LabelServices" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelServicesStartDate" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelServicesEndDate" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel31" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel30" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel15" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel28" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel29" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel33" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel34" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel32" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonServicesNew" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonServicesEdit" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonServicesDelete" runat="server" /></div>
        <dx:ASPxGridView ID="ASPxGridViewServices" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="name" FieldName="name" />
                <dx:GridViewDataTextColumn Name="startDate" FieldName="startDate" />
                <dx:GridViewDataTextColumn Name="endDate" FieldName="endDate" />
            </Columns>
        </dx:ASPxGridView>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="Career">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <dx:ASPxGridView ID="ASPxGridViewCarrerFunction" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="careerName" FieldName="careerName" />
                <dx:GridViewDataTextColumn Name="careerStartDate" FieldName="careerStartDate" />
                <dx:GridViewDataTextColumn Name="careerEndDate" FieldName="careerEndDate" />
            </Columns>
        </dx:ASPxGridView>
        <div><dx:ASPxLabel ID="ASPxLabel25" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel26" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel27" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel16" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel39" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonNewCareer" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonUpdateCareer" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonDeleteCareer" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="Horarios">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxRequiredApprovalMovementsOutsideSchedule" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxRejectedMovementsOutsideScheduleCreateMovementOnSchedule" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxRemoveLunchHour" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxRemoveLunchHourWithoutMoviments" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxHolidaysIgnored" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxExtraHoursIgnored" runat="server" /></div>
        <dx:ASPxGridView ID="ASPxGridViewProfile" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="schedule" FieldName="schedule" />
                <dx:GridViewDataTextColumn Name="dataInit" FieldName="dataInit" />
                <dx:GridViewDataTextColumn Name="dataEnd" FieldName="dataEnd" />
            </Columns>
        </dx:ASPxGridView>
        <div><asp:Button ID="ButtonAddNewSchedule" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel3" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel7" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonSaveNewProfile" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonRefreshProfile" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonDeleteProfile" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelSchedule" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxSchedule" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="Leader">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <div><dx:ASPxLabel ID="ASPxLabelChefia" runat="server" /></div>
        <dx:ASPxGridView ID="ASPxGridViewChefia" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="superiorName" FieldName="superiorName" />
                <dx:GridViewDataTextColumn Name="level" FieldName="level" />
                <dx:GridViewDataTextColumn Name="typeOfLevelText" FieldName="typeOfLevelText" />
            </Columns>
        </dx:ASPxGridView>
        <div><dx:ASPxLabel ID="ASPxLabelNivelChefia" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelTipoAprov" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton7" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton8" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton9" runat="server" /></div>
        <dx:ASPxDropDownEdit ID="ASPxDropDownEditTypeOfLevel" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxListBox ID="ASPxListBoxTypeOfLevel" runat="server">
                    <Items>
                        <dx:ListEditItem Value="0" Text="Absences" />
                        <dx:ListEditItem Value="1" Text="Vacations" />
                        <dx:ListEditItem Value="2" Text="Movements" />
                    </Items>
                </dx:ASPxListBox>
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="Ferias">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <dx:ASPxGridView ID="ASPxGridViewEmployeesNotAllowVacations" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="startDate" FieldName="startDate" />
                <dx:GridViewDataTextColumn Name="endDate" FieldName="endDate" />
            </Columns>
        </dx:ASPxGridView>
        <div><dx:ASPxLabel ID="ASPxLabelVacations" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelVacationsNotUsed" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelDaysToUse" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelDaysToUseInYear" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelYear" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton13" runat="server" /></div>
        <dx:ASPxGridView ID="ASPxGridViewVacations" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="year" FieldName="year" />
                <dx:GridViewDataTextColumn Name="total" FieldName="total" />
                <dx:GridViewDataTextColumn Name="older" FieldName="older" />
                <dx:GridViewDataTextColumn Name="used" FieldName="used" />
                <dx:GridViewDataTextColumn Name="unused" FieldName="unused" />
            </Columns>
        </dx:ASPxGridView>
        <div><asp:Label ID="LabelVacationsNotAllowed" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonAddVacationsNotAllowed" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonDeleteVacationsNotAllowed" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelVacationsNotAllowedStartDate" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelVacationsNotAllowedEndDate" runat="server" /></div>
        <div><asp:Label ID="LabelVacationsLegendE" runat="server" /></div>
        <div><asp:Label ID="LabelVacationsLegendD" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="DadosUser">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <div><dx:ASPxLabel ID="ASPxLabel13" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel8" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel10" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel11" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxAutomaticApproval" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxChangePasswordNextLogin" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxAdminApproval" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxNeed2FA" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxUser" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="accessMethods">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <div><dx:ASPxTextBox ID="ASPxTextBoxPin" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelDeviceName" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxDeviceName" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelDeviceNumber" runat="server" /></div>
        <div><dx:ASPxTextBox ID="ASPxTextBoxDeviceNumber" runat="server" /></div>
        <dx:ASPxComboBox ID="ASPxComboBoxPrivilege" runat="server">
            <Items>
                <dx:ListEditItem Value="0" Text="User" />
                <dx:ListEditItem Value="1" Text="Enroller" />
                <dx:ListEditItem Value="2" Text="Administrator" />
                <dx:ListEditItem Value="3" Text="Super administrator" />
            </Items>
        </dx:ASPxComboBox>
        <div><dx:ASPxTextBox ID="ASPxTextBoxCardNumber" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxActive" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel12" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel14" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel36" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonDeleteFingerPrints" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonDeleteFaces" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="PackageHours">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <div><dx:ASPxLabel ID="ASPxLabel38" runat="server" /></div>
        <dx:ASPxGridView ID="ASPxGridViewPackageHoursManual" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="month" FieldName="month" />
                <dx:GridViewDataTextColumn Name="year" FieldName="year" />
                <dx:GridViewDataTextColumn Name="balance" FieldName="balance" />
                <dx:GridViewDataTextColumn Name="balanceStr" FieldName="balanceStr" />
            </Columns>
        </dx:ASPxGridView>
        <dx:ASPxGridView ID="ASPxGridViewPackageHours" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="month" FieldName="month" />
                <dx:GridViewDataTextColumn Name="year" FieldName="year" />
                <dx:GridViewDataTextColumn Name="balance" FieldName="balance" />
                <dx:GridViewDataTextColumn Name="balanceStr" FieldName="balanceStr" />
            </Columns>
        </dx:ASPxGridView>
        <div><dx:ASPxLabel ID="ASPxLabel35" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxNegative" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel000" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel37" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonPackageHoursAddBalance" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonPackageHoursRemoveBalance" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonClearPackageHours" runat="server" /></div>
        <div><asp:Label ID="LabelPackageHours" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="PackageHoursConfigs">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxPackageDiffer" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours" runat="server" /></div>
        <dx:ASPxDropDownEdit ID="ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxListBox ID="listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours" runat="server">
                    <Items>
                        <dx:ListEditItem Value="1" Text="Sunday" />
                        <dx:ListEditItem Value="2" Text="Monday" />
                        <dx:ListEditItem Value="3" Text="Tuesday" />
                        <dx:ListEditItem Value="4" Text="Wednesday" />
                        <dx:ListEditItem Value="5" Text="Thursday" />
                        <dx:ListEditItem Value="6" Text="Friday" />
                        <dx:ListEditItem Value="7" Text="Saturday" />
                        <dx:ListEditItem Value="8" Text="Holiday" />
                    </Items>
                </dx:ASPxListBox>
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxAutoApprove" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxAutoUsePackageDelays" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxNegativeValues" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxPermitDiscount" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxAutoUsePackage" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxPermitDiscountFullDay" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelMinMonth" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditMinMonth" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelMaxValue" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditMaxValue" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelMaxTime" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditMaxTime" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelMinTime" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditMinTime" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxHolidayFullDay" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelHoursPackagePercent" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditHoursPackagePercent" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelHourPackageMaxQuarterPass" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageMaxQuarterPass" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxHourPackageNotCount" runat="server" /></div>
        <dx:ASPxDropDownEdit ID="ASPxDropDownEditPackagePos" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxListBox ID="packagePos" runat="server">
                    <Items>
                        <dx:ListEditItem Value="1" Text="Sunday" />
                        <dx:ListEditItem Value="2" Text="Monday" />
                        <dx:ListEditItem Value="3" Text="Tuesday" />
                        <dx:ListEditItem Value="4" Text="Wednesday" />
                        <dx:ListEditItem Value="5" Text="Thursday" />
                        <dx:ListEditItem Value="6" Text="Friday" />
                        <dx:ListEditItem Value="7" Text="Saturday" />
                        <dx:ListEditItem Value="8" Text="Holiday" />
                    </Items>
                </dx:ASPxListBox>
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit>
        <dx:ASPxDropDownEdit ID="ASPxDropDownEditPackageNeg" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxListBox ID="packageNeg" runat="server">
                    <Items>
                        <dx:ListEditItem Value="1" Text="Sunday" />
                        <dx:ListEditItem Value="2" Text="Monday" />
                        <dx:ListEditItem Value="3" Text="Tuesday" />
                        <dx:ListEditItem Value="4" Text="Wednesday" />
                        <dx:ListEditItem Value="5" Text="Thursday" />
                        <dx:ListEditItem Value="6" Text="Friday" />
                        <dx:ListEditItem Value="7" Text="Saturday" />
                        <dx:ListEditItem Value="8" Text="Holiday" />
                    </Items>
                </dx:ASPxListBox>
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit>
        <div><dx:ASPxLabel ID="ASPxLabelHourPackageSaturdayPercentage" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageSaturdayPercentage" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelHourPackageSundayPercentage" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageSundayPercentage" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelHourPackageFirstToPackageHours" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageFirstToPackageHours" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelHourPackageFirstToExtraHours" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageFirstToExtraHours" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelHourPackageMaxDayMinutesNegative" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageMaxDayMinutesNegative" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelHourPackageMaxMonthMinutesNegative" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageMaxMonthMinutesNegative" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelHourPackageNumberOfMinutesToAccumulateForEachExtraHours" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxHourPackageOnlyUnroundedTimeOfExtraHoursCounts" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelHourPackageFirstHourPercentage" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageFirstHourPercentage" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelHourPackageSecondHourPercentage" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageSecondHourPercentage" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelHourPackageThirdHourPercentage" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageThirdHourPercentage" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelHourPackageHolidayPercentage" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageHolidayPercentage" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxHourPackageNeedEmployeeJustification" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelHourPackageHolidayFixedValue" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageHolidayFixedValue" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelHourPackageHolidayMinTimeToUseFixedValue" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageHolidayMinTimeToUseFixedValue" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxDefaultHourPackage" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelDaysPackagePos" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelDaysPackageNeg" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="contingents">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <div><dx:ASPxLabel ID="ASPxLabelContingent" runat="server" /></div>
        <dx:ASPxGridView ID="ASPxGridViewContingent" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="name" FieldName="name" />
                <dx:GridViewDataTextColumn Name="startDate" FieldName="startDate" />
                <dx:GridViewDataTextColumn Name="endDate" FieldName="endDate" />
                <dx:GridViewDataTextColumn Name="balance" FieldName="balance" />
                <dx:GridViewDataTextColumn Name="balanceUsed" FieldName="balanceUsed" />
            </Columns>
        </dx:ASPxGridView>
        <div><dx:ASPxLabel ID="ASPxLabelContingentValues" runat="server" /></div>
        <div><dx:ASPxComboBox ID="ASPxComboBoxContingentValues" runat="server" TextField="name" ValueField="idEmployeesContingent" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelCalcType" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelPeriod" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelDaysOrHours" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelFixValue" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelValue" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel42" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel44" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton4" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton5" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton6" runat="server" /></div>
        <dx:ASPxGridView ID="ASPxGridViewContingentValues" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="name" FieldName="name" />
                <dx:GridViewDataTextColumn Name="startDate" FieldName="startDate" />
                <dx:GridViewDataTextColumn Name="endDate" FieldName="endDate" />
                <dx:GridViewDataTextColumn Name="balance" FieldName="balance" />
                <dx:GridViewDataTextColumn Name="balanceUsed" FieldName="balanceUsed" />
            </Columns>
        </dx:ASPxGridView>
        <div><asp:Label ID="LabelContigent" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="Documents">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <dx:ASPxGridView ID="ASPxGridViewDocuments" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="name" FieldName="name" />
                <dx:GridViewDataTextColumn Name="expirationDate" FieldName="expirationDate" />
            </Columns>
        </dx:ASPxGridView>
        <div><asp:Button ID="btnUpload" runat="server" /></div>
        <div><asp:Button ID="ButtonUploadDocument" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelDocName" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelExpDate" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonChangeDocument" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelFilePath" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonNewDocument" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonDeleteDocument" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonDownloadDocument" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="AptitudeExams">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <dx:ASPxGridView ID="ASPxGridViewExams" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="name" FieldName="name" />
                <dx:GridViewDataTextColumn Name="expirationDate" FieldName="expirationDate" />
                <dx:GridViewDataTextColumn Name="exameDate" FieldName="exameDate" />
                <dx:GridViewDataTextColumn Name="description" FieldName="description" />
            </Columns>
        </dx:ASPxGridView>
        <div><dx:ASPxLabel ID="ASPxLabelExam" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelExpDate2" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelExamDate" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelDescr" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton14" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton15" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton16" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="OperationReq">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <div><dx:ASPxLabel ID="ASPxLabelOpReq" runat="server" /></div>
        <dx:ASPxGridView ID="ASPxGridViewOpReq" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="name" FieldName="name" />
                <dx:GridViewDataTextColumn Name="dateEnd" FieldName="dateEnd" />
            </Columns>
        </dx:ASPxGridView>
        <div><dx:ASPxButton ID="ASPxButton17" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton18" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton19" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabel41" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="Skills">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <div><dx:ASPxLabel ID="ASPxLabelSkills" runat="server" /></div>
        <dx:ASPxGridView ID="ASPxGridViewSkills" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="name" FieldName="name" />
                <dx:GridViewDataTextColumn Name="dateEnd" FieldName="dateEnd" />
            </Columns>
        </dx:ASPxGridView>
        <div><dx:ASPxLabel ID="ASPxLabelExpDate3" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton20" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton21" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton22" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="Contract">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <div><dx:ASPxButton ID="ASPxButtonDeleteContracts" runat="server" /></div>
        <dx:ASPxGridView ID="ASPxGridViewContract" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="name" FieldName="name" Caption="Contract" />
                <dx:GridViewDataTextColumn Name="startDate" FieldName="startDate" Caption="Start date" />
                <dx:GridViewDataTextColumn Name="endDate" FieldName="endDate" Caption="End date" />
            </Columns>
        </dx:ASPxGridView>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="Training">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <dx:ASPxGridView ID="ASPxGridViewTraining" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="name" FieldName="name" />
                <dx:GridViewDataTextColumn Name="dateTraining" FieldName="dateTraining" />
                <dx:GridViewDataTextColumn Name="description" FieldName="description" />
                <dx:GridViewDataTextColumn Name="numberOfHoursStr" FieldName="numberOfHoursStr" />
            </Columns>
        </dx:ASPxGridView>
        <div><dx:ASPxButton ID="ASPxButton26" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton27" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonDeleteTraining" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelTrain" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelDesc" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxEficiency" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelDate" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxPresent" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelNHours" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelArea" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelEntity" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelEntityName" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelIni" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelCertify" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelVal" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelTheme" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonConsultTraining" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="AutomaticInsOuts">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <dx:ASPxGridView ID="ASPxGridViewAutomatic" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="beginDate" FieldName="beginDate" />
                <dx:GridViewDataTextColumn Name="endDate" FieldName="endDate" />
                <dx:GridViewDataTextColumn Name="time" FieldName="time" />
                <dx:GridViewDataTextColumn Name="daysToRepeat" FieldName="daysToRepeat" />
                <dx:GridViewDataTextColumn Name="onlyAddIfHaveMovements" FieldName="onlyAddIfHaveMovements" />
            </Columns>
        </dx:ASPxGridView>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxOnlyAddIfHaveMovements" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton29" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton30" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton31" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButton32" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelTime" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxAtive" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelIniDate" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelEndDate" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelMovimentType" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelDaysToRepeat" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="Parameters">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxDifferParameters" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelInitHourNoc" runat="server" /></div>
        <div><dx:ASPxTimeEdit ID="ASPxTimeEditInitHourNoc" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelEndHourNoc" runat="server" /></div>
        <div><dx:ASPxTimeEdit ID="ASPxTimeEditEndHourNoc" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxNeedToSendDetails" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelNoExport" runat="server" /></div>
        <div><dx:ASPxSpinEdit ID="ASPxSpinEditNoExport" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxAllowTeleworkMovement" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxAllowOfflineMovements" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxAllowMobileMovement" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxAllowPortalMovement" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxmandatoryChooseTask" runat="server" Text="Mandatory to choose a task" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxmandatoryToMake2Movements" runat="server" Text="Mandatory to make 2 movements" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxmandatoryToMake4Movements" runat="server" Text="Mandatory to make 4 movements" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxAllowDrag" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxNotAllowRemoveSendPosition" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelGmtTime" runat="server" /></div>
        <div><dx:ASPxComboBox ID="ASPxComboBoxGmtTime" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxsendDriveStatus" runat="server" Text="Send the drive status" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxoneMoveADay" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxtwoMovesADay" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxfourMovesADay" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelReason" runat="server" /></div>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxAllReasonsAvailable" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="Zones">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxAllZones" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxAllZones_CheckedChanged" /></div>
        <dx:ASPxGridView ID="ASPxGridViewZones" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="name" FieldName="name" />
            </Columns>
        </dx:ASPxGridView>
        <div><dx:ASPxLabel ID="ASPxLabelZone" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonZoneAdd" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonZonesDelete" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="Tasks">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxAllowAllTasks" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxAllowAllTasks_CheckedChanged" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelTasks" runat="server" /></div>
        <dx:ASPxGridView ID="ASPxGridViewTasks" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="name" FieldName="name" />
            </Columns>
        </dx:ASPxGridView>
        <div><dx:ASPxButton ID="ASPxButtonTasksAdd" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonTasksDelete" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="Salary">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <div><dx:ASPxLabel ID="ASPxLabelSalaryType" runat="server" /></div>
        <div><dx:ASPxComboBox ID="ASPxComboBoxSalaryType" runat="server" /></div>
        <dx:ASPxGridView ID="ASPxGridViewSalary" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="name" FieldName="name" />
                <dx:GridViewDataTextColumn Name="date" FieldName="date" />
                <dx:GridViewDataTextColumn Name="value" FieldName="value" />
            </Columns>
        </dx:ASPxGridView>
        <div><dx:ASPxLabel ID="ASPxLabelSalaryDate" runat="server" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelSalaryValue" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonSalaryAdd" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonSalaryDelete" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
<dx:TabPage Name="DocumentsType">
    <ContentCollection>
    <dx:ContentControl runat="server">
        <div><dx:ASPxLabel ID="ASPxLabelDocumentsType" runat="server" /></div>
        <dx:ASPxGridView ID="ASPxGridViewDocumentsType" runat="server">
            <Columns>
                <dx:GridViewDataTextColumn Name="name" FieldName="name" />
            </Columns>
        </dx:ASPxGridView>
        <div><dx:ASPxCheckBox ID="ASPxCheckBoxallowAllDocumentsType" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxallowAllDocumentsType_CheckedChanged" /></div>
        <div><dx:ASPxLabel ID="ASPxLabelDocumentsTypePermission" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonDocumentsTypeAdd" runat="server" /></div>
        <div><dx:ASPxButton ID="ASPxButtonDocumentsTypeDelete" runat="server" /></div>
    </dx:ContentControl>
    </ContentCollection>
</dx:TabPage>
            </TabPages>
        </dx:ASPxPageControl>
    </form>
</body>
</html>
