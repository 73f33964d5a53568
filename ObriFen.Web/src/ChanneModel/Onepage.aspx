<%@ Page Language="C#" %>
<%= ObriFen.TemplateAction.TemplateDo.getCT(Request.AppRelativeCurrentExecutionFilePath.Split('/')[1], "index") %>
