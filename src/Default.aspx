<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="twittercsharp._Default" %>
<form id="form1" runat="server">
<asp:Label ID="Label6" runat="server" Text="Twitter Toolkit C# Sample" /><br />
<asp:Label ID="ctlInfo" runat="server" /><br />
<asp:Label ID="Label1" runat="server" Text="Message:" /><br />
<asp:TextBox ID="ctlMessage" runat="server" /><br />
<asp:Label ID="Label5" runat="server" Text="Consumer key file:" /><br />
<asp:TextBox ID="ctlConsumerKeyFile" runat="server" /><br />
<asp:Label ID="Label4" runat="server" Text="Access key file:" /><br />
<asp:TextBox ID="ctlAccessKeyFile" runat="server" /><br />
<asp:Label ID="Label2" runat="server" Text="Result:" /><br />
<asp:TextBox ID="ctlResult" runat="server" /><br />
<asp:Button ID="ctlTweet" runat="server" Text="Tweet" OnClick="ctlTweet_Click" /><br />
<asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="Default.aspx" Text="Back" />
</form>
