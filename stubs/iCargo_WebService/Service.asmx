<%@ WebService Language="C#" CodeBehind="~/App_Code/Service.cs" Class="Service" %>
<%-- 替身 (stand-in)：产品后台 iCargo_WebService 的 Web 服务，数据存放在 SQLite 中 --%>
