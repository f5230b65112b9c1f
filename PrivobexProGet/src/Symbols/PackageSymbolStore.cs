using System;
using System.Collections.Generic;
using System.Linq;

namespace Privobex.ProGet.Symbols
{
    /// <summary>
    /// Represents a collection of symbol stores, indexed by each Pdb file's unique GUID.
    /// </summary>
    public sealed class PackageSymbolStore
    {
        private Dictionary<Guid, object> symbolFiles = new Dictionary<Guid, object>();
        public PackageSymbolStore(IEnumerable<PdbFileLink> symbolFiles)
        {
            foreach (var f in symbolFiles)
            {
                object currentValue;
                if (this.symbolFiles.TryGetValue(f.Guid, out currentValue))
                {
                    PdbFileLink singleValue = currentValue as PdbFileLink;
                    if (singleValue != null)
                    {
                        // if using a single value, only create a list if they are completely different
                        if (!f.Equals(singleValue))
                        {
                            List<PdbFileLink> newValue = new List<PdbFileLink>()
                            {
                                singleValue,
                                f
                            };
                            this.symbolFiles[f.Guid] = newValue;
                        }
                    }
                    else
                    {
                        // else just add to the list
                        var valueList = (List<PdbFileLink>)currentValue;
                        if (!valueList.Contains(f))
                            valueList.Add(f);
                    }
                }
                else
                {
                    this.symbolFiles.Add(f.Guid, f);
                }
            }
        }

        /// <summary>
        /// Gets an enumeration of all indexed Pdb files.
        /// </summary>
        public IEnumerable<PdbFileLink> PdbFiles
        {
            get
            {
                return
                    symbolFiles.Values.OfType<PdbFileLink>().Concat(
                    symbolFiles.Values.OfType<List<PdbFileLink>>().SelectMany(i => i)
                    );
            }
        }

        /// <summary>
        /// Gets a Pdb file based on the provided GUID, file name, and age.
        /// </summary>
        /// <param name="guid">GUID to search the index for.</param>
        /// <param name="fileName">Partial Pdb file name.</param>
        /// <param name="age">Pdb age. The closest matching age will be returned.</param>
        /// <returns>Matching PdbFileLink if found; null otherwise.</returns>
        public PdbFileLink FindBestMatch(Guid guid, string fileName, uint age)
        {
            object value;
            symbolFiles.TryGetValue(guid, out value);

            if (value == null)
                return null;

            PdbFileLink singleValue = value as PdbFileLink;
            if (singleValue != null)
                return singleValue;

            var valueList = (List<PdbFileLink>)value;

            return valueList
                .OrderByDescending(f => string.Equals(f.FileName, fileName, StringComparison.OrdinalIgnoreCase))
                .ThenBy(f => Math.Abs((int)(age - f.Age)))
                .ThenByDescending(f => f.Age)
                .FirstOrDefault();
        }
    }
}
