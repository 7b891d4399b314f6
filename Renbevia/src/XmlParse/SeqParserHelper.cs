using System;
using System.IO;

namespace Renbevia.XmlParse
{
    /// <summary>
    /// The sequence the program works on: the editor edits Parser.Sequence, the framework reads
    /// the pre-action marks, the project name and SeqPath. Parser is null until a file loads.
    /// </summary>
    public class SeqParserHelper
    {
        public static readonly SeqParserHelper Instance = new SeqParserHelper();

        private SeqParserHelper()
        {
        }

        public SeqParserV1 Parser { get; private set; }

        public string SeqPath { get; private set; }

        /// <summary>
        /// On success the file replaces Parser and SeqAction.Names; on failure both stay and msg
        /// tells why.
        /// </summary>
        public bool LoadSeq(string path, ref string msg)
        {
            SeqParserV1 parser;
            try
            {
                parser = new SeqParserV1(path);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
            Parser = parser;
            SeqPath = path;
            SeqAction.Names.Clear();
            AddNames(parser.Sequence);
            return true;
        }

        public bool SaveSeqAs(string path, ref string msg)
        {
            if (Parser == null)
            {
                msg = "No sequence is loaded.";
                return false;
            }
            try
            {
                Parser.Save(path);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
            SeqPath = path;
            SeqParserV1.ClearEdited(Parser.Sequence);
            return true;
        }

        public bool IsSeqReadOnly(string path)
        {
            return File.Exists(path) && (File.GetAttributes(path) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
        }

        private static void AddNames(SeqFolder folder)
        {
            foreach (SeqNode node in folder.Children)
            {
                if (node is SeqFolder)
                {
                    AddNames(node as SeqFolder);
                }
                else
                {
                    SeqAction.Names.Add(node.Name);
                }
            }
        }
    }
}
