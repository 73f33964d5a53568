/*
 * Runs a bulk delete or a bulk field update on the rows whose key appears in a hidden field's
 * comma-separated list, and the clicked button picks the statement. It returns the number of rows
 * affected, or 0 when no valid id was given, the sender is not a button, or the argument doesn't
 * fit the pattern.
 */
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls;

namespace ObriFen.DBUtility
{
    /// <summary>
    /// 列表页批量操作：对隐藏域 valuelist 中以逗号分隔的编号执行所点击按钮的操作。
    /// 按钮 CommandName 为 "DelAll" 时批量删除；否则 CommandArgument 为 "字段=整数值" 时批量设置该字段。
    /// </summary>
    public class BatchOperation
    {
        public static int Operation(HiddenField valuelist, object sender, string tableName)
        {
            return Operation(valuelist, sender, tableName, "YX_ID");
        }

        public static int Operation(HiddenField valuelist, object sender, string tableName, string keyField)
        {
            List<string> ids = new List<string>();
            // Each piece must parse as an int, so blanks and non-numbers are dropped. Re-emitting
            // n.ToString() normalises the rest, so "3, x,,007" yields 3 and 7.
            foreach (string id in valuelist.Value.Split(','))
            {
                int n;
                if (int.TryParse(id.Trim(), out n))
                    ids.Add(n.ToString());
            }
            IButtonControl button = sender as IButtonControl;
            if (ids.Count == 0 || button == null)
                return 0;
            // tableName and keyField are placed inside brackets as given; ids 3 and 7 give " where
            // [YX_ID] in (3,7)".
            string where = " where [" + keyField + "] in (" + string.Join(",", ids.ToArray()) + ")";
            if (button.CommandName == "DelAll")
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from [" + tableName + "]" + where);
            // The argument must be one word, "=", an optional minus and digits. "yx_status=1" sets
            // yx_status to 1, while "a = 1" or "a=x" returns 0.
            Match m = Regex.Match(button.CommandArgument ?? "", @"^(\w+)=(-?\d+)$");
            if (!m.Success)
                return 0;
            return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "update [" + tableName + "] set [" + m.Groups[1].Value + "]=" + m.Groups[2].Value + where);
        }
    }
}
