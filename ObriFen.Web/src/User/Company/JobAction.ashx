<%@ WebHandler Language="C#" Class="ObriFen.Web.User.Company.JobAction" %>
