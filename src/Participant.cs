/*
 * Builds one participant's photo set from the memory card. The constructor creates the participant
 * folder, turns every .jpg under Shared.SelectedDrive into a Picture, and can sort the set. It
 * then renames each file in the folder from the Shared.RenameTo pattern, runs Validation and, when
 * Rule.createThumbs is set, writes thumbnails into the galleries folder. Two lists hold the same
 * Picture objects: one keeps the order in which AddPicture was called, and the other may be
 * re-sorted and drives renaming and thumbnails. Paths are rebuilt through Shared on each use, and
 * Shared rereads its config file every time.
 */
using System;
using System.Collections;
using System.IO;
using System.Drawing;

namespace PhotoMarathon
{
    class Participant
    {
        /// <summary>
        /// Padded text form of the number, made with {0:0000}; it names the participant's folder
        /// under the pictures path.
        /// </summary>
        private string _participantNumberString;
        private long _participantNumber;
        /// <summary>
        /// Sorted full paths of every .jpg found on the selected drive by the last loadPictures
        /// call.
        /// </summary>
        private string[] _fileCollection;

        /// <summary>
        /// Liste som indeholder alle deltagerens billeder
        /// </summary>
        private ArrayList _participantPictures = new ArrayList();
        private string _participantPath;
        /// <summary>
        /// Taken as-is from the constructor argument, not read from any picture.
        /// </summary>
        private DateTime _actualDateTime;

        private PhotoMarathon _photomarathon;

        /// <summary>
        /// Only assigned when at least one picture was loaded, so it stays null for an empty card.
        /// </summary>
        private Validation validation;

        /// <summary>
        /// Returnerer en reference til moderklassen PhotoMarathon
        /// </summary>
        public PhotoMarathon photomarathon
        {
            get { return _photomarathon; }
        }

        public long participantNumber
        {
            get { return _participantNumber; }
        }

        public string participantNumberString
        {
            get { return _participantNumberString; }
        }

        public DateTime actualDateTime
        {
            get { return _actualDateTime; }
        }



        /// <summary>
        /// Same Picture references as _participantPictures, but never sorted, so index i still
        /// shows the order of the AddPicture calls.
        /// </summary>
        private ArrayList _participantPicturesOriginalOrder = new ArrayList();
        /// <summary>
        /// Set to true by the constructor only when sorting moved a picture to a position whose
        /// DateTime differs from the original one there.
        /// </summary>
        private bool _listOrderChanged=false;

        public bool ListOrderChanged
        {
            get {return _listOrderChanged;}
            set {_listOrderChanged = value;}
        }

        /// <summary>
        /// Adding to both lists keeps them the same length, which the constructor's comparison loop
        /// needs because it indexes both with the same i.
        /// </summary>
        public void AddPicture(Picture pict)
        {
            _participantPictures.Add(pict);
            _participantPicturesOriginalOrder.Add(pict);
        }

        /// <summary>
        /// Returns the live list, not a copy, so any change a caller makes shows up in renaming and
        /// thumbnail creation.
        /// </summary>
        public ArrayList ParticipantPictures
        {
            get { return _participantPictures; }
        }

        #region Constructor
        /// <summary>
        /// All the work happens here, so by the time the constructor returns, the files on disk
        /// already carry their new names.
        /// </summary>
        public Participant(long ParticipantNumber, DateTime overriddenDateTime, PhotoMarathon photoMarathon)
        {
            // The loading counter goes up here and down again in the finally block, so it also
            // drops when loading fails.
            PhotoMarathon.ChgLoading(1);
            // Disabled until the load finishes; both the normal path and the catch block switch it
            // back on.
            PhotoMarathon.ChangeStartButtonStatus(false);

            try
            {
                #region Parameters
                _participantNumber = ParticipantNumber;
                // {0:0000} pads to at least four digits, so 7 becomes "0007" while 12345 stays
                // "12345".
                _participantNumberString = String.Format("{0:0000}", participantNumber);


                _actualDateTime = overriddenDateTime;

                _photomarathon = photoMarathon;
                // The folder name is the padded number, so participant 7 lands in ".../0007/".
                _participantPath = Shared.ConfigPicturesPath(photomarathon.SplitDir) + participantNumberString + "/";
                #endregion


                // Se om der skal laves delmapper
                // som skal bruges til andre tiltag
                createParticipantDir();

                // Gem hvert enkelt billede som et Picture-objekt, som indeholder alle informationer om billedet

                loadPictures();

                PhotoMarathon.WriteStatus(Shared.Translate("MainWindow.ParticipantNumber") + _participantNumber + " - " + Shared.Translate("General.Renaming"), Color.Black);

                // With no pictures, sorting, renaming and validation are skipped, and the UI is
                // still reset below.
                if (ParticipantPictures.Count > 0)
                {
                    #region RuleSortByDateTime
                    if (Rule.sortByDateTime)
                    {
                        // ArrayList.Sort uses the Picture objects' own comparison; the loop below
                        // only checks whether the DateTime sequence changed.
                        _participantPictures.Sort();
                        // The list counts as reordered only when the dates no longer come in the card's order.
                        for (int i = 0; i < _participantPictures.Count; i++)
                            if (((Picture)_participantPictures[i]).PictureExif.DateTime != ((Picture)_participantPicturesOriginalOrder[i]).PictureExif.DateTime)
                                _listOrderChanged = true;
                    }
                    #endregion

                    // Renaming runs after the sort, so the $S sequence number follows the sorted
                    // order, not the order of file names.
                    renameFiles();

                    #region Validering
                    // Validation receives this participant only after renaming, so it sees the
                    // final file names.
                    validation = new Validation(this);
                    #endregion
                }

                PhotoMarathon.ChangeStartButtonStatus(true);
                PhotoMarathon.ChangeParticipantTextbox(true);

                PhotoMarathon.ResetParticipant();
                PhotoMarathon.WriteStatus(Shared.Translate("General.Next"), Color.Red);


                // Create Thumbs
                if (Rule.createThumbs == true)
                {
                    PhotoMarathon.WriteStatus(Shared.Translate("MainWindow.ParticipantNumber") + _participantNumber + " - " + Shared.Translate("General.CreateThumbs"), Color.Black);
                    // Runs after the Start button and number box are re-enabled; an exception here
                    // still reaches the catch block.
                    createThumbs();
                }
            }
            catch
            {
                // A failed load gives back the Start button and the number box.
                PhotoMarathon.ChangeStartButtonStatus(true);
                PhotoMarathon.ChangeParticipantTextbox(true);
                // A bare throw passes the original exception and stack trace to the caller after
                // the UI is restored.
                throw;
            }
            finally
            {
                PhotoMarathon.ChgLoading(-1);
            }
        }


        #endregion

        public string ParticipantPath
        {
            get { return _participantPath; }
        }

        private void createParticipantDir() 
        {
            // Directory.CreateDirectory also creates missing parent folders, so the pictures root
            // need not exist yet.
            if (!Directory.Exists(_participantPath))
            {
                Directory.CreateDirectory(_participantPath);
            }
        }

        private void loadPictures()
        {
            //Alle filer som indeholder *.jpg gemmes i fileCollection
            _fileCollection = Directory.GetFiles(Shared.SelectedDrive, "*.jpg", SearchOption.AllDirectories);

            // Sortér alle stinavnene i arrayen
            Array.Sort(_fileCollection);

            // On an empty card only a status line is written; the picture list stays empty and the
            // constructor skips renaming.
            if (_fileCollection.Length > 0)
            {
                // Hver enkelt fil gemmes som et Picture til foto-array'et
                foreach (string fil in _fileCollection)
                {
                    // The new object is not kept here; _participantPictures grows only through
                    // AddPicture.
                    new Picture(fil, this);
                }
                PhotoMarathon.WriteStatus(Shared.Translate("MainWindow.ParticipantNumber") + _participantNumber + " - " + Shared.Translate("Participant.FilesLoaded"), Color.Black);
            }
            else
            {
                PhotoMarathon.WriteStatus(Shared.Translate("MainWindow.ParticipantNumber") + _participantNumber + " - " + Shared.Translate("Participant.NoFilesLoaded"), Color.Black);
            }
        }

        /// <summary>
        /// Builds each name by walking RenameTo one character at a time. With "$P(3)_$S(3)",
        /// participant 7 and the second picture: $P reads width 3 and gives "007", '_' is copied,
        /// and $S gives "002", making "007_002.jpg".
        /// </summary>
        private void renameFiles()
        {
            int i = 1;   // Det løbende ordinalnr starter med 1

            // Behandle alle filerne
            foreach (Picture pict in ParticipantPictures)
            {
                string newFileName = string.Empty;
                int p=0;
                // The loop reads a character before it tests the length, so the pattern must hold
                // at least one character, and a '$' must never be its last character.
                do
                {
                    string s = Shared.RenameTo.Substring(p, 1);
                    if (s == "$")
                    {
                        // Hvis der bruges p eller P så skift $p til deltagernr
                        string next = Shared.RenameTo.Substring(p + 1, 1).ToUpper();
                        if (next == "P")    
                        {
                            // $p(x) indetleder brugen af deltagernr
                            int widt = Convert.ToInt16(Shared.RenameTo.Substring(p + 3, 1));
                            string tmp = "{0:";
                            for (int j = 0; j < widt; j++)
                            {
                                tmp += "0";
                            }
                            tmp += "}";
                            // The width is a minimum: a participant number with more digits than
                            // the width prints in full.
                            newFileName += string.Format(tmp, participantNumber);

                            p++; //$
                            p++; //p
                            p++; //(
                            p++; //x
                            p++; //)
                        }

                        if (next == "S")
                        {
                            // $S(x) indeholder det løbende nummer
                            int widt = Convert.ToInt16(Shared.RenameTo.Substring(p + 3, 1));
                            string tmp = "{0:";
                            for (int j = 0; j < widt; j++)
                            {
                                tmp += "0";
                            }
                            tmp += "}";
                            newFileName += string.Format(tmp, i);

                            p++; //$
                            p++; //S
                            p++; //(
                            p++; //x
                            p++; //)
                        }

                        if (next == "Y")
                        {
                            // The year comes from the computer's clock at renaming time, not from
                            // the photo's EXIF date.
                            newFileName += DateTime.Now.Year.ToString();
                            p++; //$
                            p++; //Y
                        }
                        if (next == "M")
                        {
                            newFileName += String.Format("{0:00}",DateTime.Now.Month);
                            p++; //$
                            p++; //M
                        }
                        // Any other character after '$' keeps the '$' literally and advances one
                        // step, so the next character is handled as ordinary text.
                        if (next != "P" && next != "S" && next != "Y" && next != "M")
                        {
                            newFileName += s;
                            p++; // ukendt kode, $ bruges som regulær char
                        }
                    }
                    else
                    {
                        newFileName += s;
                        p++; // regulær char
                    }
                } while (p < Shared.RenameTo.Length);

                // Expects the picture to already sit in the participant folder under its current
                // NewFileName; the move renames it in place.
                string OrgFilename = Shared.ConfigPicturesPath(photomarathon.SplitDir) + participantNumberString + "/" + pict.NewFileName;
                String NewFilename = Shared.ConfigPicturesPath(photomarathon.SplitDir) + participantNumberString + "/" + newFileName + ".jpg";
                // File.Move throws if a file with the target name already exists, which stops the
                // whole constructor.
                File.Move(OrgFilename, NewFilename);

                // Sæt det nye navn for at gemme det senere
                pict.NewFileName = newFileName + ".jpg";

                i++;
            }
        }

        /// <summary>
        /// Thumbnails mirror the pictures folder layout under the galleries path: one folder per
        /// padded participant number.
        /// </summary>
        private void createThumbs()
        {
            string thumbDir = Shared.ConfigGalleriesPath(photomarathon.SplitDir) + participantNumberString + "/";

            try
            {
                if (!Directory.Exists(thumbDir))
                {
                    Directory.CreateDirectory(thumbDir);
                }
            }
            catch (Exception ex)
            {
                Shared.WriteErrorFile(ex);
                // Folder creation errors are logged to the error file before they are rethrown to
                // the constructor.
                throw ex;
            }

            foreach (Picture pict in ParticipantPictures)
            {
                string orgFilename = Shared.ConfigPicturesPath(photomarathon.SplitDir) + participantNumberString + "/" + pict.NewFileName;
                string newFilename = thumbDir + pict.NewFileName;
                // The source is the renamed file, so thumbnails carry the same name as their
                // pictures.
                pict.CreateThumbnail(orgFilename, newFilename, Shared.ConfigThumbPixels);
            }
        }
    }
}
