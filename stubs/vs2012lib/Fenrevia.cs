// Stand-in for the Fenrevia automation server (the object in Global.Functions.GOLEAutoObjectFenrevia):
// it keeps the databases and login handed to it and checks them by opening each database through the
// SQLite replacement of SQL Server.
using System;
using System.Collections.Generic;
using XSharp;

namespace vs2012lib.Fenrevia
{
    public class AutomationServer
    {
        public string ServerName { get; private set; }
        public string User { get; private set; }
        public string Password { get; private set; }
        public Sql.Databazy Databazy { get; private set; }
        public Dms O_DMS { get; }

        public AutomationServer() { O_DMS = new Dms(this); }

        /// <summary>Makes the class of that full name.</summary>
        public __Usual CreateObject(string typeName) =>
            new __Usual(Activator.CreateInstance(Type.GetType(typeName, true)));

        public void NastavPrihlasovacieUdaje(string server, string user, string password, Sql.Databazy databazy)
        {
            ServerName = server;
            User = user;
            Password = password;
            Databazy = databazy;
        }

        /// <summary>Whether every kept database opens.</summary>
        public bool OverSQLSpojenie()
        {
            if (Databazy == null || string.IsNullOrEmpty(ServerName)) return false;
            foreach (var pair in Databazy.Items)
            {
                var connection = new VO.SQLConnection(pair.Value);
                if (!connection.Connected) return false;
                connection.Disconnect();
            }
            return true;
        }
    }

    public class Dms
    {
        private readonly AutomationServer server;
        public Dms(AutomationServer server) { this.server = server; }
        public bool Try_Nastav_Databazy_DMS(__Usual unused) => server.OverSQLSpojenie();
    }
}

namespace vs2012lib.Fenrevia.Sql
{
    public class Databazy
    {
        public readonly List<KeyValuePair<string, string>> Items = new List<KeyValuePair<string, string>>();
        public void Pridaj(string key, string database) => Items.Add(new KeyValuePair<string, string>(key, database));
        public static implicit operator __Usual(Databazy d) => new __Usual(d);
    }
}
