/*
 * Holds the directory, name, size text, type code and reuse flag of one file entry, and
 * DataPumpFiles is a sortable, bindable list of these entries. All five values are set together
 * through init, either by a constructor or by Modify.
 */
namespace	BelviRo {

    //  this class encapsulats a logfile or a dump file
    public class
    DataPumpFile {
        private string		dir;
        private string		name;
        private string		size;
        private string		type;
        private bool		reuse;

        public string			DirName { get {return dir;} }
        public string			FileName { get {return name;} }
        public string			FileSize { get {return size;} }
        /// <summary>
        /// Maps the type code to a short label: LOG_FILE gives Log and SQL_FILE gives Sql.
        /// DUMP_FILE, null or any other code gives Dmp.
        /// </summary>
        public string			FileType { get {
            switch(type) {
            case "LOG_FILE":	return "Log";
            case "SQL_FILE":	return "Sql";
            default:		return "Dmp";
            }
        } }
        public bool				Reuse { get { return reuse; } set { reuse = value; } }

        [System.ComponentModel.Browsable(false)]
        public string			FileTypeForXml { get {
            switch(type) {
            default:			return type;
            case "DUMP_FILE":	return null;
            }
        } }

        private void
        init(
            string p_dir,
            string p_name,
            string p_size,
            string p_type,
            bool   p_reuse
        ) {
            dir							= p_dir;
            name						= p_name;
            size						= p_size;
            type						= p_type;
            reuse						= p_reuse;
        }

        /// <summary>
        /// Leaves every field null or false, so FileType reports Dmp until Modify is called.
        /// </summary>
        public
        DataPumpFile(
        ) {
        }

        public
        DataPumpFile(
            string p_dir,
            string p_name,
            string p_size
        ) {
            // The three-argument form makes a dump file with reuse turned off.
            init( p_dir, p_name, p_size, "DUMP_FILE", false );
        }

        public
        DataPumpFile(
            string p_dir,
            string p_name,
            string p_size,
            string p_type,
            bool   p_reuse
        ) {
            init( p_dir, p_name, p_size, p_type, p_reuse );
        }

        public void Modify(
            string p_dir,
            string p_name,
            string p_size,
            string p_type,
            bool   p_reuse
        ) {
            init( p_dir, p_name, p_size, p_type, p_reuse );
        }
    } //  class DataPumpFile


    public class
    DataPumpFiles : SortableBindingList<DataPumpFile> {
        public
        DataPumpFiles(
        ) {
        }
    }

} //  namespace BelviRo
