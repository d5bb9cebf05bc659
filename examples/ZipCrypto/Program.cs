// Zips and unzips files it makes, encrypts and decrypts a text, a password and a file, with the
// key material from App.config.
using System;
using System.IO;
using SELRIREN.CRETA.Database.XDAL.Cryptography;
using SELRIREN.CRETA.Database.XDAL.zip;

var folder = Path.Combine(Path.GetTempPath(), "xdal-zip-example");
// Removes the previous run's folder with all its contents, so zipping and extracting start clean.
if (Directory.Exists(folder)) Directory.Delete(folder, true);
Directory.CreateDirectory(folder);
var notes = Path.Combine(folder, "notes.txt");
var list = Path.Combine(folder, "list.txt");
File.WriteAllText(notes, "some notes");
File.WriteAllText(list, "one, two, three");

var zip = Path.Combine(folder, "files.zip");
Console.WriteLine($"FilesToZip: {XDALZipDecorator.FilesToZip(new[] { notes, list }, zip)}");
// Extracts into a subfolder, so the originals beside it are not overwritten.
Console.WriteLine($"ZipToFolder: {XDALZipDecorator.ZipToFolder(zip, Path.Combine(folder, "unzipped"))}");
// Expects list.txt to sit directly under the extraction folder.
Console.WriteLine($"unzipped list.txt: {File.ReadAllText(Path.Combine(folder, "unzipped", "list.txt"))}");

// The key material comes from App.config, so that file must sit beside the program.
var crypto = new CretaAESCryptoController();
var text = crypto.EncryptText("a text to hide");
Console.WriteLine($"EncryptText: {text}");
Console.WriteLine($"DecryptText: {crypto.DecryptText(text)}");

var password = CretaAESCryptoController.EncryptPassword("user1", "s3cret");
// Both checks pass the same user name that EncryptPassword took, and only the password differs, so
// the expected output is True/False.
Console.WriteLine($"MatchPassword right/wrong: {CretaAESCryptoController.MatchPassword("user1", password, "s3cret")}/{CretaAESCryptoController.MatchPassword("user1", password, "guess")}");

var encrypted = Path.Combine(folder, "notes" + XDALZipDecorator.SUPPLIER_ACCESS_FILE_EXTENSION);
CretaAESCryptoController.EncryptFile(notes, encrypted);
var decrypted = Path.Combine(folder, "notes.decrypted.txt");
// Decrypts into a separate file, which leaves the plain original untouched.
CretaAESCryptoController.DecryptFile(encrypted, decrypted);
Console.WriteLine($"EncryptFile/DecryptFile: {File.ReadAllText(decrypted)}");
