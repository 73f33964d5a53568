<%@ Control Language="C#" AutoEventWireup="true" Inherits="ObriFen.Web.controls.OtherData" %>
