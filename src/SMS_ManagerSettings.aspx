<%@ Page Title="" Language="C#" MasterPageFile="~/HRMOD/HRSubSiteMaster.master" AutoEventWireup="true" EnableEventValidation="false"
    MaintainScrollPositionOnPostBack="true" CodeFile="SMS_ManagerSettings.aspx.cs" Inherits="SMS_ManagerSettings" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" runat="Server">

    <script type="text/javascript">
        function mobilefocusout() {
            var str = $('#<%=txtmobilno.ClientID %>').val();
            var validMobNum = [];
            var invalidmobnum = [];
            var strarray = str.split(',');
            var validcount = 0;
            var invalidcount = 0;
            for (var i = 0; i < strarray.length; i++) {
                var num = $.trim(strarray[i]);
                if (/^\d{10}$/.test(num)) { validMobNum[validcount++] = num; }
                else if (num != "") { invalidmobnum[invalidcount++] = num; }
            }
            $('#<%=txtmobilno.ClientID %>').val(validMobNum.join(','));
            $('.errorsms').html(invalidcount > 0 ? "Invalid Mobile No(s): " + invalidmobnum.join(', ') : "");
        }
        function emailfocusout() {
            var stremailid = $('#<%=txtsendmail.ClientID %>').val();
            var validemailid = [];
            var invalidemailid = [];
            var stremailarray = stremailid.split(',');
            var validemailcount = 0;
            var invalidemailcount = 0;
            for (var i = 0; i < stremailarray.length; i++) {
                var mail = $.trim(stremailarray[i]);
                if (/^[^\s@,]+@[^\s@,]+\.[^\s@,]+$/.test(mail)) { validemailid[validemailcount++] = mail; }
                else if (mail != "") { invalidemailid[invalidemailcount++] = mail; }
            }
            $('#<%=txtsendmail.ClientID %>').val(validemailid.join(','));
            $('.errormail').html(invalidemailcount > 0 ? "Invalid Email ID(s): " + invalidemailid.join(', ') : "");
        }
        function smsfocusin() { $('.errorsms').html(""); }
        function emailfocusin() { $('.errormail').html(""); }
        $(document).on('focusin', '#<%=txtmobilno.ClientID %>', smsfocusin);
        $(document).on('focusin', '#<%=txtsendmail.ClientID %>', emailfocusin);
        $(document).on('focusout', '#<%=txtmobilno.ClientID %>', mobilefocusout);
        $(document).on('focusout', '#<%=txtsendmail.ClientID %>', emailfocusout);
        $(document).on("cut copy paste", '#<%=txtmobilno.ClientID %>', function (e) {
            e.preventDefault();
        }); 


    </script>

    <body oncontextmenu="return false">
        <center>
            <div style="width: 965px;">

                <div id="remove">
                    <br />
                    <asp:ScriptManager ID="ScriptManager1" runat="server">
                    </asp:ScriptManager>
                    <br />
                    <fieldset id="mainfld" runat="server" class="spreadborder" style="height: 475px;
                        background-color: #F0F0F0; border-color: transparent; width: 900px;">
                        <br />
                        <asp:UpdatePanel ID="UpdatePanel7" runat="server">
                            <ContentTemplate>
                                <table id="Table1" runat="server" class="maintablestyle" width="366px">
                                    <tr>
                                        <td>
                                            College Name
                                        </td>
                                        <td>
                                            <asp:DropDownList ID="ddlcollege" CssClass="textbox1 ddlheight4" AutoPostBack="true"
                                                OnSelectedIndexChanged="ddlcollege_change" Width="250px" runat="server">
                                            </asp:DropDownList>
                                        </td>
                                    </tr>
                                </table>
                            </ContentTemplate>
                        </asp:UpdatePanel>
                        <br />
                        <asp:UpdatePanel ID="UpdatePanel8" runat="server">
                            <ContentTemplate>
                                <table class="maintablestyle" style="width: 703px">
                                    <tr>
                                        <td>
                                            <asp:RadioButton ID="rdb_Sms"
                                                OnCheckedChanged="rdb_Sms_Check" Style="margin-left: 100px" Text="Sms" Visible="true"
                                                GroupName="grdo" AutoPostBack="true" Checked="true" runat="server" />
                                            <asp:RadioButton ID="rdb_Mail"
                                                OnCheckedChanged="rdb_Mail_Click" Text="Mail" GroupName="grdo" Visible="true"
                                                AutoPostBack="true" runat="server" />
                                        </td>
                                        <td>
                                        
                                            <asp:DropDownList ID="ddltype" runat="server" CssClass="textbox1 ddlheight3" Width="350px"
                                                OnSelectedIndexChanged="ddltype_change" AutoPostBack="true">
                                                <asp:ListItem Selected="True" Value="0">Birthday Wishes</asp:ListItem>
                                                <asp:ListItem Value="1">Student Attendance</asp:ListItem>
                                                <asp:ListItem Value="2">CAM Marks</asp:ListItem>
                                                <asp:ListItem Value="3">Staff Attendance</asp:ListItem>
                                                <asp:ListItem Value="4">Block Box</asp:ListItem>
                                                <asp:ListItem Value="5">Student Attendance Shortage</asp:ListItem>
                                                 <asp:ListItem Value="6">Hostel Student Attendance</asp:ListItem>
                                                 <asp:ListItem Value="7">Student/Staff Cumulative Attendance</asp:ListItem>
                                                 <asp:ListItem Value="8">Automatic Download And Mark Time Attendance Settings</asp:ListItem>
                                                 <asp:ListItem Value="9">Finance Settings</asp:ListItem>
                                                 <asp:ListItem Value="10">Driving License Renewal Settings</asp:ListItem>
                                                 <asp:ListItem Value="11">FC Reminder Settings</asp:ListItem>
                                                 <asp:ListItem Value="12">Insurance Renewal Settings</asp:ListItem>
                                                 <asp:ListItem Value="13">Student Cummulative Attendance</asp:ListItem>
                                                 <asp:ListItem Value="14">Receipt Cancel</asp:ListItem>
                                                 <asp:ListItem Value="15">Student Due Date Automatic Sms</asp:ListItem>
                                            </asp:DropDownList>
                                            <asp:DropDownList ID="ddltype1" runat="server" CssClass="textbox1 ddlheight3" Width="350px"
                                                OnSelectedIndexChanged="ddltype1_change" AutoPostBack="true" Visible="false">
                                                <asp:ListItem Value="0">Hostel Absent List</asp:ListItem>
                                                <asp:ListItem Value="1">Attendance Summary Hostel Wise</asp:ListItem>
                                                <asp:ListItem Value="2">Item Stock Report</asp:ListItem>
                                                <asp:ListItem Value="3">Black Box Report</asp:ListItem>
                                                <asp:ListItem Value="4">Over All Attendance Report For Particular Day</asp:ListItem>
                                                <asp:ListItem Value="5">Absentees Report</asp:ListItem>
                                                <asp:ListItem Value="6">Finance BillNoWise Paid Report</asp:ListItem>
                                                <asp:ListItem Value="7">Finance InstitutionWise Paid Report</asp:ListItem>
                                                <asp:ListItem Value="8">Financial Student Paymode Collection Report</asp:ListItem>
                                                <asp:ListItem Value="9">Staff Attendance Report</asp:ListItem>
                                            </asp:DropDownList>

                                        </td>
                                        <td colspan="2">
                                            <asp:Label ID="lbltestname"
                                                Visible="false" Text="Test Name" runat="server"></asp:Label>
                                            <asp:DropDownList ID="ddltest"
                                                Visible="false" CssClass="textbox1 ddlheight3" Width="230px" runat="server">
                                            </asp:DropDownList>
                                        </td>
                                        <td>
                                            <asp:Label ID="lbldevname"
                                                Visible="false" Text="Device Name" runat="server"></asp:Label>
                                        </td>
                                        <td>
                                            <asp:UpdatePanel ID="upddevname" runat="server" Visible="false">
                                                <ContentTemplate>
                                                    <asp:TextBox ID="txtdevname"
                                                        Width="140px" CssClass="textbox textbox1" ReadOnly="true" Text="--Select--" runat="server"></asp:TextBox>
                                                    <asp:Panel ID="pnldevname"
                                                        CssClass="multxtpanel" Height="200px" Width="200px" runat="server">
                                                        <asp:CheckBox ID="cbdevname" AutoPostBack="true"
                                                            OnCheckedChanged="cbdevname_CheckedChanged" Text="Select All" runat="server" />
                                                        <asp:CheckBoxList ID="cbldevname" AutoPostBack="true"
                                                            OnSelectedIndexChanged="cbldevname_selectedchanged" runat="server">
                                                        </asp:CheckBoxList>
                                                    </asp:Panel>
                                                    <asp:PopupControlExtender ID="popdevname"
                                                        runat="server" PopupControlID="pnldevname" TargetControlID="txtdevname" Position="Bottom">
                                                    </asp:PopupControlExtender>
                                                </ContentTemplate>
                                            </asp:UpdatePanel>
                                        </td>
                                        <td id="send" runat="server">
                                            Send To
                                        </td>
                                        <td>
                                            <fieldset id="fldresource" runat="server" style="height: 30px; width: 369px;">
                                                <table id="tblOld" runat="server" visible="false">
                                                    <tr>
                                                        <td>
                                                            <asp:CheckBox ID="chkstudent" OnCheckedChanged="chkstudent_change"
                                                                AutoPostBack="true" Text="Student" runat="server" />
                                                        </td>
                                                        <td>
                                                            <asp:CheckBox ID="chkstaff" AutoPostBack="true" Text="Staff"
                                                                OnCheckedChanged="chkstaff_change" runat="server" />
                                                        </td>
                                                        <td>
                                                            <asp:CheckBox ID="chkhod" Enabled="false" Text="HOD"
                                                                AutoPostBack="true" OnCheckedChanged="chkhodoff_Change" runat="server" />
                                                        </td>
                                                        <td>
                                                            <asp:CheckBox ID="chkhigheroff" Enabled="false"
                                                                Text="Higher Officials" AutoPostBack="true" OnCheckedChanged="chkhigheroff_Change"
                                                                runat="server" />
                                                        </td>
                                                    </tr>
                                                </table>
                                                <table id="tblSms" runat="server" visible="false">
                                                    <tr>
                                                        <td>
                                                            <asp:CheckBox ID="chkstudsms" Text="Student" runat="server" />
                                                            <asp:CheckBox ID="chkfatsms" Text="Father" runat="server" />
                                                            <asp:CheckBox ID="chkmotsms" Text="Mother" runat="server" />
                                                        </td>
                                                    </tr>
                                                </table>
                                            </fieldset>
                                        </td>
                                        <td>
                                            <asp:Label ID="lblsendwish"
                                                Visible="false" Text="Send to mobile <br /> for student wish" runat="server"></asp:Label><br />
                                            <asp:Label ID="lblhostelname"
                                                Visible="false" Text="Hostel Name" runat="server"></asp:Label>
                                            <br />
                                            <asp:Label ID="lblcount"
                                                Visible="false" Text="Send to Hof for <br /> student wish Or staff wish" runat="server"></asp:Label>
                                        </td>
                                        <td>
                                            <fieldset id="fldsendwish" runat="server" style="width: 85px;" visible="false">
                                                <asp:CheckBox ID="chkstudwish" Text="Student" runat="server" /><br />
                                                <asp:CheckBox ID="chkfatwish" Text="Father" runat="server" /><br />
                                                <asp:CheckBox ID="chkmotwish" Text="Mother" runat="server" />
                                            </fieldset>
                                            <fieldset id="fldcount" runat="server" style="width: 85px;" visible="false">
                                                <asp:CheckBox ID="chkstudcount" Text="Student" runat="server" /><br />
                                                <asp:CheckBox ID="chkstafcount" Text="Staff" runat="server" /><br />
                                            </fieldset>
                                            <asp:UpdatePanel ID="updhosname" runat="server" Visible="false">
                                                <ContentTemplate>
                                                    <asp:TextBox ID="txthosname"
                                                        Width="140px" CssClass="textbox textbox1" ReadOnly="true" Text="--Select--" runat="server"></asp:TextBox>
                                                    <asp:Panel ID="pnlhosname"
                                                        CssClass="multxtpanel" Height="200px" Width="200px" runat="server">
                                                        <asp:CheckBox ID="cbhosname" AutoPostBack="true"
                                                            OnCheckedChanged="cbhosname_CheckedChanged" Text="Select All" runat="server" />
                                                        <asp:CheckBoxList ID="cblhosname" AutoPostBack="true"
                                                            OnSelectedIndexChanged="cblhosname_selectedchanged" runat="server">
                                                        </asp:CheckBoxList>
                                                    </asp:Panel>
                                                    <asp:PopupControlExtender ID="pophosname"
                                                        runat="server" PopupControlID="pnlhosname" TargetControlID="txthosname" Position="Bottom">
                                                    </asp:PopupControlExtender>
                                                </ContentTemplate>
                                            </asp:UpdatePanel>
                                        </td>
                                    </tr>
                                    <tr>
                                        <td id="tdldate" runat="server" visible="false">
                                            Sending Date
                                        </td>
                                        <td id="tdltime" runat="server" visible="false" colspan="7">
                                            <asp:TextBox ID="txtsenddt" Enabled="false" CssClass="textbox txtheight2"
                                                Width="100px" runat="server"></asp:TextBox>
                                            <asp:CalendarExtender ID="calsenddt" CssClass="cal_Theme1 ajax__calendar_active"
                                                Format="dd/MM/yyyy" TargetControlID="txtsenddt" runat="server" />
                                            Sending Time
                                            <asp:DropDownList ID="ddlhr" CssClass="textbox1 ddlheight"
                                                Width="60px" runat="server">
                                                <asp:ListItem Selected="True" Value="0">12</asp:ListItem>
                                                <asp:ListItem Value="1">01</asp:ListItem>
                                                <asp:ListItem Value="2">02</asp:ListItem>
                                                <asp:ListItem Value="3">03</asp:ListItem>
                                                <asp:ListItem Value="4">04</asp:ListItem>
                                                <asp:ListItem Value="5">05</asp:ListItem>
                                                <asp:ListItem Value="6">06</asp:ListItem>
                                                <asp:ListItem Value="7">07</asp:ListItem>
                                                <asp:ListItem Value="8">08</asp:ListItem>
                                                <asp:ListItem Value="9">09</asp:ListItem>
                                                <asp:ListItem Value="10">10</asp:ListItem>
                                                <asp:ListItem Value="11">11</asp:ListItem>
                                            </asp:DropDownList>
                                            <asp:DropDownList ID="ddlmin" CssClass="textbox1 ddlheight"
                                                Width="60px" runat="server">
                                            </asp:DropDownList>
                                            <asp:DropDownList ID="ddlmer" CssClass="textbox1 ddlheight"
                                                Width="60px" runat="server">
                                                <asp:ListItem Selected="True" Value="0">AM</asp:ListItem>
                                                <asp:ListItem Value="1">PM</asp:ListItem>
                                            </asp:DropDownList>
                                            <asp:Label ID="lblsession" Visible="false" Text="Session"
                                                runat="server"></asp:Label>
                                            <asp:DropDownList ID="ddlsession" Visible="false"
                                                CssClass="textbox1 ddlheight3" runat="server">
                                                <asp:ListItem Selected="True" Value="0">Evening</asp:ListItem>
                                                <asp:ListItem Value="1">Morning</asp:ListItem>
                                            </asp:DropDownList>
                                            <asp:Button ID="btnaddtime" Visible="false" Text="Add"
                                                CssClass="textbox textbox1 btn2" OnClick="btnaddtime_click" runat="server" />
                                        </td>
                                        </tr>
                                        <tr id="tblaltrow1" runat="server" visible="false">
                                        <td>
                                        </td>
                                        <td colspan="6">
                                            <asp:Label ID="lblalt1" Text="Alternate Time1"
                                                runat="server"></asp:Label>
                                            <asp:DropDownList ID="ddlhr1" CssClass="textbox1 ddlheight"
                                                Width="60px" runat="server">
                                                <asp:ListItem Selected="True" Value="0">12</asp:ListItem>
                                                <asp:ListItem Value="1">01</asp:ListItem>
                                                <asp:ListItem Value="2">02</asp:ListItem>
                                                <asp:ListItem Value="3">03</asp:ListItem>
                                                <asp:ListItem Value="4">04</asp:ListItem>
                                                <asp:ListItem Value="5">05</asp:ListItem>
                                                <asp:ListItem Value="6">06</asp:ListItem>
                                                <asp:ListItem Value="7">07</asp:ListItem>
                                                <asp:ListItem Value="8">08</asp:ListItem>
                                                <asp:ListItem Value="9">09</asp:ListItem>
                                                <asp:ListItem Value="10">10</asp:ListItem>
                                                <asp:ListItem Value="11">11</asp:ListItem>
                                            </asp:DropDownList>
                                            <asp:DropDownList ID="ddlmin1" CssClass="textbox1 ddlheight"
                                                Width="60px" runat="server">
                                            </asp:DropDownList>
                                            <asp:DropDownList ID="ddlmer1" CssClass="textbox1 ddlheight"
                                                Width="60px" runat="server">
                                                <asp:ListItem Selected="True" Value="0">AM</asp:ListItem>
                                                <asp:ListItem Value="1">PM</asp:ListItem>
                                            </asp:DropDownList>
                                        </td>
                                    </tr>
                                    <tr id="tblaltrow2" runat="server" visible="false">
                                        <td>
                                        </td>
                                        <td colspan="6">
                                            <asp:Label ID="lblalt2" Text="Alternate Time2"
                                                runat="server"></asp:Label>
                                            <asp:DropDownList ID="ddlhr2" CssClass="textbox1 ddlheight"
                                                Width="60px" runat="server">
                                                <asp:ListItem Selected="True" Value="0">12</asp:ListItem>
                                                <asp:ListItem Value="1">01</asp:ListItem>
                                                <asp:ListItem Value="2">02</asp:ListItem>
                                                <asp:ListItem Value="3">03</asp:ListItem>
                                                <asp:ListItem Value="4">04</asp:ListItem>
                                                <asp:ListItem Value="5">05</asp:ListItem>
                                                <asp:ListItem Value="6">06</asp:ListItem>
                                                <asp:ListItem Value="7">07</asp:ListItem>
                                                <asp:ListItem Value="8">08</asp:ListItem>
                                                <asp:ListItem Value="9">09</asp:ListItem>
                                                <asp:ListItem Value="10">10</asp:ListItem>
                                                <asp:ListItem Value="11">11</asp:ListItem>
                                            </asp:DropDownList>
                                            <asp:DropDownList ID="ddlmin2" CssClass="textbox1 ddlheight"
                                                Width="60px" runat="server">
                                            </asp:DropDownList>
                                            <asp:DropDownList ID="ddlmer2" CssClass="textbox1 ddlheight"
                                                Width="60px" runat="server">
                                                <asp:ListItem Selected="True" Value="0">AM</asp:ListItem>
                                                <asp:ListItem Value="1">PM</asp:ListItem>
                                            </asp:DropDownList>
                                        </td>
                                    </tr>
                                <tr id="tblemail" runat="server" visible="false">
                                    <td>
                                        Higher Off Email ID(s)
                                    </td>
                                    <td colspan="2">
                                        <asp:TextBox ID="txtsendmail" Enabled="false"
                                            CssClass="textbox txtheight3" Width="570px" autocomplete="off" runat="server"></asp:TextBox><asp:Label
                                                ID="spnEmailError" class="errormail" 
                                                Style="font-family: Book Antiqua; font-size: smaller; font-weight: bold; height: auto; 
                                                width: 80%; position: relative; color: Red;" runat="server" />
                                    </td>
                                </tr>
                                <tr id="tblMobileno" runat="server" visible="false">
                                    <td>
                                        Higher Off Mobile No(s)
                                    </td>
                                    <td colspan="3">
                                        <asp:TextBox ID="txtmobilno" Enabled="false" CssClass="textbox txtheight3"
                                            Width="385px" autocomplete="off" runat="server"></asp:TextBox>
                                        <asp:FilteredTextBoxExtender ID="filtermble" TargetControlID="txtmobilno"
                                            ValidChars="," FilterType="Numbers,Custom" FilterMode="ValidChars" runat="server">
                                        </asp:FilteredTextBoxExtender>
                                        <asp:CheckBox ID="chksendsms" Text="Send SMS" Checked="true"
                                            runat="server" /><asp:Label ID="spnSmsError" class="errorsms"
                                                Visible="true" Style="font-family: Book Antiqua; font-size: smaller; font-weight: bold;
                                                position: relative; width: 80%; height: auto; color: Red;" runat="server" />
                                    </td>
                                </tr>
                                <tr id="tbldays" runat="server" visible="false">
                                    <td>
                                        Day Once
                                    </td>
                                    <td>
                                        <asp:TextBox ID="txtdays" CssClass="textbox txtheight3"
                                            Width="50px" runat="server"></asp:TextBox>
                                        <asp:CheckBox ID="cksendsms" Text="Send SMS" runat="server" />
                                    </td>
                                </tr>
                                <tr id="tblrow3" runat="server" visible="false">
                                    <td colspan="7">
                                        <fieldset id="fldgrphos" runat="server" visible="false" style="width: 240px;">
                                            <asp:CheckBox ID="chkgrphos" Text="Group By Hosteler / Day Scholar"
                                                runat="server" />
                                        </fieldset>
                                        <fieldset id="fldfrmtodt" runat="server" visible="false" style="width: 675px;">
                                            From Date
                                            <asp:TextBox ID="txtfrmdt" Width="75px" CssClass="textbox textbox1"
                                                runat="server" ></asp:TextBox>
                                            <asp:CalendarExtender ID="cal_frmdt" CssClass="cal_Theme1 ajax__calendar_active"
                                                Format="dd/MM/yyyy" TargetControlID="txtfrmdt" runat="server" />
                                            To Date
                                            <asp:TextBox ID="txttodt" Width="75px" CssClass="textbox textbox1"
                                                runat="server" ></asp:TextBox>
                                            <asp:CalendarExtender ID="cal_todt" CssClass="cal_Theme1 ajax__calendar_active"
                                                Format="dd/MM/yyyy" TargetControlID="txttodt" runat="server" />
                                            <table>
                                                <tr>
                                                    <td>
                                                        <asp:CheckBox ID="chkmorabs" Text="Mark Absent for <br /> Mor UnRegistered Staff"
                                                            runat="server" />
                                                    </td>
                                                    <td>
                                                        <asp:CheckBox ID="chkeveabs" Text="Mark Absent for <br /> Eve UnRegistered Staff"
                                                            runat="server" />
                                                    </td>
                                                </tr>
                                            </table>
                                        </fieldset>
                                    </td>
                                </tr>
                                <tr id="tblrow4" runat="server" visible="false">
                                    <td colspan="7">
                                        <asp:CheckBox ID="chkinclongabs" Visible="false"
                                            Text="Include Long Absentees" runat="server" />
                                        &nbsp;&nbsp;&nbsp;&nbsp;
                                        <asp:Label ID="lblgreater" Visible="false" Text="Greater"
                                            runat="server"></asp:Label>
                                        <asp:TextBox ID="txtgreater" Visible="false" CssClass="textbox txtheight2"
                                            Width="50px" runat="server"></asp:TextBox>
                                        <asp:FilteredTextBoxExtender ID="filtergrt" TargetControlID="txtgreater"
                                            FilterType="Numbers" runat="server">
                                        </asp:FilteredTextBoxExtender>
                                        <fieldset id="fldstftypcat" runat="server" visible="false" style="width: 675px; margin-top: -32px;">
                                            <asp:DropDownList ID="ddlstftypcat" CssClass="textbox1 ddlheight3"
                                                AutoPostBack="true" OnSelectedIndexChanged="ddlstftypcat_change" runat="server">
                                                <asp:ListItem Selected="True" Value="0">Staff Type</asp:ListItem>
                                                <asp:ListItem Value="1">Staff Category</asp:ListItem>
                                            </asp:DropDownList>
                                            <asp:DropDownList ID="ddlstftypedown" CssClass="textbox1 ddlheight3"
                                                Visible="false" runat="server">
                                            </asp:DropDownList>
                                            <asp:DropDownList ID="ddlstfcatdown" CssClass="textbox1 ddlheight3"
                                                Visible="false" runat="server">
                                            </asp:DropDownList>
                                            Department
                                            <asp:DropDownList ID="ddldeptdown" CssClass="textbox1 ddlheight3"
                                                runat="server">
                                            </asp:DropDownList>
                                            Shift
                                            <asp:DropDownList ID="ddlshiftdown" CssClass="textbox1 ddlheight3"
                                                runat="server">
                                            </asp:DropDownList>
                                        </fieldset>
                                    </td>
                                </tr>
                                <tr>
                                    <td colspan="7">
                                        <div id="fldwithlev" runat="server" visible="false">
                                            <asp:CheckBox ID="chkwithlev" Text="With LeaveType"
                                                runat="server" />
                                            <asp:CheckBox ID="chkgrpby" Text="Group By" AutoPostBack="true"
                                                OnCheckedChanged="chkgrpby_Change" runat="server" />
                                            <div id="divstftyp" runat="server" visible="false" style="margin-left: 235px; margin-top: -18px;
                                                background-color: #F0F0F0; border-color: transparent; width: 215px; height: 25px;"
                                                class="spreadborder">
                                                <asp:RadioButton ID="rdb_stftype" Checked="true"
                                                    Text="Staff Type" AutoPostBack="true" GroupName="stftype" OnCheckedChanged="rdb_stftype_change"
                                                    runat="server" />
                                                <asp:RadioButton ID="rdb_stfcat" Text="Staff Category"
                                                    AutoPostBack="true" GroupName="stftype" OnCheckedChanged="rdb_stfcat_change"
                                                    runat="server" />
                                            </div>
                                            <div id="divsellst" runat="server" visible="false" style="margin-left: 468px; margin-top: -24px;">
                                                <asp:CheckBox ID="chksellst" AutoPostBack="true"
                                                    Text="Select List" OnCheckedChanged="chksellst_change" runat="server" />
                                                <asp:UpdatePanel ID="updstftyp" runat="server" Visible="false">
                                                    <ContentTemplate>
                                                        <asp:TextBox ID="txtstftype"
                                                            Width="140px" CssClass="textbox textbox1" ReadOnly="true" Text="--Select--" Style="float: right;
                                                            margin-top: -24px;" runat="server"></asp:TextBox>
                                                        <asp:Panel ID="panelstftyp"
                                                            CssClass="multxtpanel" Height="200px" Width="200px" runat="server">
                                                            <asp:CheckBox ID="cbstftype" AutoPostBack="true"
                                                                OnCheckedChanged="cbstftype_CheckedChanged" Text="Select All" runat="server" />
                                                            <asp:CheckBoxList ID="cblstftype" AutoPostBack="true"
                                                                OnSelectedIndexChanged="cblstftype_selectedchanged" runat="server">
                                                            </asp:CheckBoxList>
                                                        </asp:Panel>
                                                        <asp:PopupControlExtender ID="popstftyp"
                                                            runat="server" PopupControlID="panelstftyp" TargetControlID="txtstftype" Position="Bottom">
                                                        </asp:PopupControlExtender>
                                                    </ContentTemplate>
                                                </asp:UpdatePanel>
                                                <asp:UpdatePanel ID="updstfcat" runat="server" Visible="false">
                                                    <ContentTemplate>
                                                        <asp:TextBox ID="txtstfcat"
                                                            Width="140px" CssClass="textbox textbox1" ReadOnly="true" Text="--Select--" Style="float: right;
                                                            margin-top: -24px;" runat="server"></asp:TextBox>
                                                        <asp:Panel ID="panelstfcat"
                                                            CssClass="multxtpanel" Height="200px" Width="200px" runat="server">
                                                            <asp:CheckBox ID="cbstfcat" AutoPostBack="true"
                                                                OnCheckedChanged="cbstfcat_CheckedChanged" Text="Select All" runat="server" />
                                                            <asp:CheckBoxList ID="cblstfcat" AutoPostBack="true"
                                                                OnSelectedIndexChanged="cblstfcat_selectedchanged" runat="server">
                                                            </asp:CheckBoxList>
                                                        </asp:Panel>
                                                        <asp:PopupControlExtender ID="popstfcat"
                                                            runat="server" PopupControlID="panelstfcat" TargetControlID="txtstfcat" Position="Bottom">
                                                        </asp:PopupControlExtender>
                                                    </ContentTemplate>
                                                </asp:UpdatePanel>
                                            </div>
                                        </div>
                                    </td>
                                </tr>
                                <tr id="tblrow5" runat="server" visible="false">
                                    <td>
                                        Days Before Remind
                                    </td>
                                    <td>
                                        <asp:TextBox ID="txtdaysRemind" MaxLength="2" CssClass="textbox txtheight2"
                                            Width="50px" runat="server"></asp:TextBox>
                                        <asp:FilteredTextBoxExtender ID="filtertxtdaysRemind"
                                            TargetControlID="txtdaysRemind" FilterType="Numbers" runat="server">
                                        </asp:FilteredTextBoxExtender>
                                    </td>
                                </tr>
                            </table>
                            </ContentTemplate>
                        </asp:UpdatePanel>
                    </fieldset>
                    <br />
                    <asp:Button ID="btnsave"
                        Text="Save" CssClass="textbox1 btn2" OnClick="btnsave_Click" runat="server" />
                    <asp:Button ID="btnexit"
                        Text="Exit" CssClass="textbox1 btn2" OnClick="btnexit_click" runat="server" />
                    <br />
                    <br />
                    <div id="alertpopwindow" runat="server" class="popupstyle popupheight1" style="position: fixed;
                        width: 100%; z-index: 1000; height: 100%;" visible="false">
                        <center>
                            <div id="pnl2" runat="server" class="table" style="background-color: White; height: 120px;
                                width: 238px; border: 5px solid #0CA6CA; border-top: 25px solid #0CA6CA; margin-top: 280px;
                                border-radius: 10px;">
                                <center>
                                    <asp:Label ID="lblalerterr" Style="color: Red;"
                                        Text="" Font-Bold="true" Font-Size="Medium" runat="server"></asp:Label>
                                    <br />
                                    <br />
                                    <asp:Button ID="btnerrclose" CssClass=" textbox btn1 comm" Style="height: 28px;
                                        width: 65px;" OnClick="btnerrclose_Click" Text="Ok" runat="server" />
                                </center>
                            </div>
                        </center>
                    </div>
                </div>
            </div>
        </center>
    </body>
    </html>
</asp:Content>
