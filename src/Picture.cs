/*
 * Represents one picture copied from a participant's card into that participant's folder. The
 * constructor copies the file, registers the picture with the participant and then reads EXIF data
 * from the copy. CreateThumbnail rotates the image by its EXIF orientation when the rule asks for
 * it and writes a scaled image. CompareTo orders pictures by their EXIF date and time.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ExifMetadata;

namespace PhotoMarathon
{
	class Picture : IComparable
	{
		#region Properties
		private string _fileName;
		private string _tofullpathname;
		private Participant _participant;
		private PictureExif _pictureExif;
		private string _fileNameOnly;
		private string _newFileName;

		public PictureExif PictureExif
		{
			get { return _pictureExif; }
		}
		public string ToFullPathName
		{
			get { return _tofullpathname; }
		}
		public string FileNameOnly
		{
			get { return _fileNameOnly; }
		}
		public string NewFileName
		{
			get { return _newFileName; }
			set { _newFileName = value; }
		}
		#endregion

		/// <summary>
		/// These steps must stay in this order: the target path is built first, the copy must exist
		/// before the EXIF reader opens it, and the new file name starts out equal to the original
		/// name.
		/// </summary>
		public Picture(string fileName, Participant participant)
		{
			_fileName = fileName;
			_participant = participant;
			_tofullpathname = _participant.ParticipantPath + Path.GetFileName(fileName);
			_fileNameOnly = Path.GetFileName(fileName);
			_newFileName = _fileNameOnly;
			this.CopyPicture();
			_pictureExif = new PictureExif(_tofullpathname);
		}

		private void CopyPicture()
		{
			try
			{
				// File.Copy without an overwrite flag throws when the target already exists. The
				// picture is then not added to the participant, the error is logged and the
				// exception leaves the constructor.
				File.Copy(_fileName, _tofullpathname);
				_participant.AddPicture(this);
				PhotoMarathon.WriteStatus(
				 Shared.Translate("MainWindow.ParticipantNumber") + _participant.participantNumber.ToString() + " - " +
				 _fileName + " " + Shared.Translate("Participant.FileLoaded"), Color.Black);
			}
			catch (Exception ex)
			{
				Shared.WriteErrorFile(ex);
				throw ex;
			}
		}

		/// <summary>
		/// Scales so the longer side equals newSize, keeping the aspect ratio; images already
		/// within newSize keep their size. Example: 4000x3000 with newSize 200 gives a ratio of
		/// 1.333 and a size of 200x150. A failed thumbnail is written to the error file and leaves
		/// no file; the other pictures still get theirs.
		/// </summary>
		public void CreateThumbnail(string fromFile, string toFile, int newSize)
		{
			try
			{
				float hwRatio;
				Size thumbSize;
				Image inputImage = new Bitmap(fromFile);
				// Rotation happens before the size is measured, so the width and height below
				// refer to the turned image. Orientation values not listed, including an empty
				// one, leave the image as read.
				if (Rule.automaticRotation)
				{
					switch (this.PictureExif.Orientation)
					{
						case "The 0th row is at the visual top of the image, and the 0th column is the visual left-hand side.":
							break;

						case "":
							break;

						case "180":
							inputImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
							break;

						case "The 0th row is the visual right-hand side of the image, and the 0th column is the visual top.":
							inputImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
							break;

						case "The 0th row is the visual left-hand side of the image, and the 0th column is the visual bottom.":
							inputImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
							break;
					}
				}
				int imgHeight = inputImage.Height;
				int imgWidth = inputImage.Width;
				if (imgHeight <= newSize && imgWidth <= newSize)
					thumbSize = new Size(imgWidth, imgHeight);
				else
				{
					// A portrait of 3000x4000 with newSize 200 gives a ratio of 1.333 and a size
					// of 150x200; a square larger than newSize becomes newSize by newSize.
					if (imgHeight > imgWidth)
					{
						hwRatio = (float)imgHeight / (float)imgWidth;
						thumbSize = new Size(((int)(newSize / hwRatio)), newSize);
					}
					else if (imgHeight < imgWidth)
					{
						hwRatio = (float)imgWidth / (float)imgHeight;
						thumbSize = new Size(newSize, ((int)(newSize / hwRatio)));
					}
					else
						thumbSize = new Size(newSize, newSize);
				}

				Image outputImage = new Bitmap(inputImage, thumbSize);

				EncoderParameters oEncoderParameters = new EncoderParameters(1);
				oEncoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);

				ImageCodecInfo[] oImageCodecInfos = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();

				// The output uses the encoder at index 1 of the installed list, with the quality
				// parameter set to 100.
				outputImage.Save(toFile, oImageCodecInfos[1], oEncoderParameters);
				inputImage.Dispose();
				outputImage.Dispose();

			}
			catch (Exception ex)
			{
				Shared.WriteErrorFile(ex);
			}
		}

		/// <summary>
		/// Sorting by EXIF DateTime.
		/// </summary>
		public int CompareTo(object obj)
		{
			// The cast throws an InvalidCastException when obj is not a Picture.
			Picture otherPicture = (Picture)obj;
			return this.PictureExif.DateTime.CompareTo(otherPicture.PictureExif.DateTime);
		}
	}
}
