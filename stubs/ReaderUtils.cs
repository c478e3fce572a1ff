// Stand-in for the maker's reader utilities (namespace ReaderUtils): a Flow user's content groups,
// from the "users" of the Flow document (see flow.json) or from the tables in stubs.sql.
using System;
using System.Collections.Generic;
using BLSoft;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;

namespace ReaderUtils
{
    /// <summary>
    /// Gives true, with the name-to-hub-ID groups of a Flow user whose name and password match,
    /// read from the "users" array of the JSON document at flowURL or from three joined MySQL
    /// tables. A matching user without groups still gives true, with an empty map. A query error is
    /// logged and gives false, with the map emptied.
    /// </summary>
    public static class ContentGroups
    {
        /// <summary>
        /// True with the user's content groups (name -> hub ID) when user and password match a user of the
        /// Flow document at flowURL.
        /// </summary>
        public static bool GetContentGroups(string flowURL, string user, string password, out Dictionary<string, int> hubIDs)
        {
            hubIDs = new Dictionary<string, int>();
            JArray users = StubSettings.ReadDocument(flowURL)?["users"] as JArray;
            if (users == null)
            {
                return false;
            }
            foreach (JToken entry in users)
            {
                if ((string)entry["user"] == user && (string)entry["password"] == password)
                {
                    JObject groups = entry["contentGroups"] as JObject;
                    if (groups != null)
                    {
                        foreach (JProperty group in groups.Properties())
                        {
                            hubIDs[group.Name] = (int)group.Value;
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The same, read from the tables flow_user, content_group and flow_user_content_group.
        /// </summary>
        public static bool GetContentGroups(string server, string database, int port, string userid, string password, string additionalParams, string flowUser, string flowPassword, out Dictionary<string, int> hubIDs)
        {
            hubIDs = new Dictionary<string, int>();
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            builder.Server = server;
            builder.Database = database;
            builder.Port = (uint)port;
            builder.UserID = userid;
            builder.Password = password;
            string connStr = builder.ToString();
            if (additionalParams.Length > 0)
            {
                connStr += (additionalParams.StartsWith(";") ? string.Empty : ";") + additionalParams;
            }
            bool found = false;
            try
            {
                using (MySqlConnection conn = new MySqlConnection(connStr))
                using (MySqlCommand cmd = new MySqlCommand("SELECT g.name, g.hubID FROM flow_user u " +
                    "LEFT JOIN flow_user_content_group ug ON ug.userName = u.name " +
                    "LEFT JOIN content_group g ON g.name = ug.groupName " +
                    "WHERE u.name = @user AND u.password = @password", conn))
                {
                    cmd.Parameters.AddWithValue("@user", flowUser);
                    cmd.Parameters.AddWithValue("@password", flowPassword);
                    conn.Open();
                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            found = true;
                            if (!reader.IsDBNull(0))
                            {
                                hubIDs[reader.GetString(0)] = reader.GetInt32(1);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "GetContentGroups(): " + ex.Message);
                hubIDs.Clear();
                return false;
            }
            return found;
        }
    }
}
