<%@ Page Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.User.Person.IsShiYongJianLi" %>
