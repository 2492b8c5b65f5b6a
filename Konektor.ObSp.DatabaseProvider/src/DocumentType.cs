/*
 * KeyValue pairs a numeric id with a name. DocumentType sorts such pairs into four lists, which
 * GetDocumentType fills by each row's type code and its net or gross flag.
 */
using System.Collections.Generic;

namespace Konektor.ObSp.DatabaseProvider
{
    public class KeyValue
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class DocumentType
    {
        public List<KeyValue> ProformaBrutto { get; set; } = new List<KeyValue>();
        public List<KeyValue> ProformaNetto { get; set; } = new List<KeyValue>();
        public List<KeyValue> ZamBrutto { get; set; } = new List<KeyValue>();
        public List<KeyValue> ZamNetto { get; set; } = new List<KeyValue>();
    }
}
