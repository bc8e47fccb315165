/*
 * Reads update settings from an XML file into a DataTable, loaded on first use with column types
 * from a separate schema file. Each property looks up one row by its key column and returns the
 * text in the value column. ServerUri and ServerUriTest also make sure the result ends with a
 * slash, and ShowUnrar parses its text as a boolean. GetUpdateAddres keeps the first seven
 * characters of an address and maps the rest character by character.
 */
using System;
using VALVAFEN.Common;
using System.Data;
using System.IO;

namespace VALVAFEN.Project
{
    public class UpdateSetting
    {
        /// <summary>
        /// Relative path, so it resolves against the process's current working directory, like the
        /// schema path below.
        /// </summary>
        private const string SettingFileName = "Xml/UpdateConfig/GRUpdateSetting.xml";
        public const string DeleteFileName = "Xml/UpdateConfig/DeleteFile.xml";
        private const string SettingSchemaFileName = "Xml/UpdateConfig/GRUpdateSettingSchema.xml";

        private const string Key = "key";
        /// <summary>
        /// Name of the column that every property reads its result from.
        /// </summary>
        private const string Value = "value";

        /// <summary>
        /// Stays null until the DataTable property is first read, and is never reset after that.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// The settings are loaded once, on first use. If either the settings file or the schema
        /// file is missing, an empty table is cached, and every property returns its empty or false
        /// default.
        /// </summary>
        private DataTable DataTable
        {
            get 
            {
                if (dt == null)
                {
                    // The table is assigned before the file check, so later reads never look at
                    // the disk again, even if the files appear afterwards.
                    dt = new DataTable();
                    // Both paths are relative to the current working directory.
                    if (File.Exists(SettingFileName) && File.Exists(SettingSchemaFileName))
                    {
                        // The schema is read first so that the values load with the declared
                        // column types.
                        dt.ReadXmlSchema(SettingSchemaFileName);
                        dt.ReadXml(SettingFileName);
                    }
                }
                return dt;
            }
            
        }
     

        public string MainExeName
        {
            get
            {
                if (DataTable.Rows.Count > 0)
                {
                    // Throws if the table has rows but none with this key. Each property below
                    // behaves the same way.
                    return DataTable.Select("key='MainExeName'")[0][Value].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }   
        
        public string ServerUri
        {
            get
            {
                if (DataTable.Rows.Count > 0)
                {
                    // When several rows share this key, index 0 takes the first match.
                    string sUri = DataTable.Select("key='ServerUri'")[0][Value].ToString();
                    // The result ends with exactly one added slash at most: "a/b" becomes "a/b/",
                    // "a/b/" stays as it is, and an empty value becomes "/".
                    if (sUri.EndsWith("/")) 
                        return sUri;
                    else
                        return sUri + "/";
                }
                else
                {
                    return string.Empty;
                }
            }
        }   
        
        
        
         
        public string ServerUriTest
        {
            get
            {
                if (DataTable.Rows.Count > 0)
                {
                    // Same steps as ServerUri, but reading the ServerUriTest row.
                    string sUri = DataTable.Select("key='ServerUriTest'")[0][Value].ToString();
                    if (sUri.EndsWith("/")) 
                        return sUri;
                    else
                        return sUri + "/";
                }
                else
                {
                    return string.Empty;
                }
            }
        }       
        
        public string MutexId
        {
            get
            {
                if (DataTable.Rows.Count > 0)
                {
                    // Returned exactly as stored, with no trimming.
                    return DataTable.Select("key='MutexId'")[0][Value].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string LocalVersionFileName
        {
            get
            {
                if (DataTable.Rows.Count > 0)
                {
                    return DataTable.Select("key='LocalVersionFileName'")[0][Value].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string ServerVersionFileName
        {
            get
            {
                if (DataTable.Rows.Count > 0)
                {
                    return DataTable.Select("key='ServerVersionFileName'")[0][Value].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string UpdataRarFileName
        {
            get
            {
                if (DataTable.Rows.Count > 0)
                {
                    return DataTable.Select("key='UpdataRarFileName'")[0][Value].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Parsed from text on every read, because the property keeps no cached value.
        /// </summary>
        public bool ShowUnrar
        {
            get
            {
                if (DataTable.Rows.Count > 0)
                {
                    // The value must be "True" or "False", in any letter case. Any other text
                    // makes bool.Parse throw.
                    return bool.Parse(DataTable.Select("key='ShowUnrar'")[0][Value].ToString());
                }
                else
                {
                    return false;
                }
            }
        }
        

        public string UpdataTxtFileName
        {
            get
            {
                if (DataTable.Rows.Count > 0)
                {
                    return DataTable.Select("key='UpdataTxtFileName'")[0][Value].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }


        

        /// <summary>
        /// Returns null and logs the error if anything fails, including input shorter than 7
        /// characters.
        /// </summary>
        public  string GetUpdateAddres(string strAddress)
        {
            try
            {
                // Substring throws for input shorter than seven characters, and a null input
                // throws too. The catch below handles both.
                string uriPrefix = strAddress.Substring(0, 7);
                strAddress = strAddress.Substring(7, strAddress.Length - 7);

                int iLength = strAddress.Length;
                // kk holds each character of the remaining text, and llint holds its code point,
                // which is then changed in place.
                char[] kk = new char[iLength];
                int[] llint = new int[iLength];
                // The loop counts from 1, so kk[i - 1] walks the string from its first character
                // to its last.
                for (int i = 1; i <= kk.Length; i++)
                {
                    kk[i - 1] = Convert.ToChar(strAddress.Substring(i - 1, 1));
                }
                for (int i = 0; i < llint.Length; i++)
                {
                    // Besides the digits, every character that is not '.', '/' or ':' moves down
                    // by one code point. For example, 'b' becomes 'a'.
                    llint[i] = Convert.ToInt32(kk[i]);
                    // The characters '.', '/' and ':' are kept as they are.
                    if (llint[i] != 46 && llint[i] != 47 && llint[i] != 58)
                    {
                        // The digits swap halves: '0' to '4' become '5' to '9', and '5' to '9'
                        // become '0' to '4'. For example, "07" becomes "52".
                        if (llint[i] >= 48 && llint[i] <= 52)
                            llint[i] = llint[i] + 5;
                        else if (llint[i] >= 53 && llint[i] <= 57)
                            llint[i] = llint[i] - 5;
                        else
                            llint[i] = llint[i] - 1;
                    }
                }
                // Rebuilt by string concatenation, one character per step, in the same order as
                // the input.
                string pp = "";
                for (int i = 0; i < llint.Length; i++)
                {
                    pp = pp + Convert.ToChar(llint[i]).ToString();
                }

                // Worked example: "abcdefg07b" keeps "abcdefg" as it is, and "07b" becomes "52a",
                // giving "abcdefg52a".
                strAddress = uriPrefix + pp;
                return strAddress;
            }
            catch (Exception ee)
            {
                // Writes the full exception text, with its stack trace, to the log.
                Logger.Write("UpdateSetting类中,解密GRUpdateSetting.xml中的连接地址时出现问题,GetUpdateAddres()." + ee.ToString());
            }
            // Reached only when an exception was caught. A successful call returns from inside the
            // try block.
            return null;
        }
        

    }
}
