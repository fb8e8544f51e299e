using System;
using System.IO;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Update;
using TelveRia;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>The update wizard's package checks (BLL.Update) and the interpreter bridge (TelveRia).</summary>
    public class UpdateAndInterpreterTests
    {
        private static string NewFolder(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>An unpacked package checked against its manifest: a package that lost a file is refused
        /// and the lost file is named.</summary>
        [Fact]
        public void IntegrityCheckRefusesPackageWithMissingFile()
        {
            string package = NewFolder("package");
            Directory.CreateDirectory(Path.Combine(package, "SafeFW"));
            File.WriteAllText(Path.Combine(package, "version"), "V4R24");
            File.WriteAllText(Path.Combine(package, "SafeFW", "SafeFWABs.bin"), "fw");
            var folder = new FolderObj();
            Assert.True(folder.LoadFolder(package));
            string manifest = Path.Combine(NewFolder("manifest"), "filelist.xml");
            File.WriteAllText(manifest, XmlHelper.GetInstance().Serializer(typeof(FolderObj), folder));

            Assert.True(IntegrityHelper.Instance.IsIntegrity(manifest));

            File.Delete(Path.Combine(package, "SafeFW", "SafeFWABs.bin"));
            Assert.False(IntegrityHelper.Instance.IsIntegrity(manifest));
            Assert.Equal(new[] { Path.Combine(package, "SafeFW", "SafeFWABs.bin") }, IntegrityHelper.Instance.LostList);
        }

        /// <summary>A version folder copied again into the same target (a repeated update) replaces its files.</summary>
        [Fact]
        public void CopyToTargetPathReplacesFilesOfAnEarlierCopy()
        {
            string source = NewFolder("version");
            File.WriteAllText(Path.Combine(source, "version"), "V4R24");
            string target = NewFolder("usb");
            Assert.Equal(0, new FolderObj().CopyToTargetPath(source, target));
            File.WriteAllText(Path.Combine(source, "version"), "V4R25");
            Assert.Equal(0, new FolderObj().CopyToTargetPath(source, target));
            Assert.Equal("V4R25", File.ReadAllText(Path.Combine(target, "version")));
        }

        /// <summary>The wizard unpacks a version package with ZipHelper.Decompress: an intact package unpacks, a
        /// package whose data was damaged in transit is refused (the zip's CRC no longer matches).</summary>
        [Fact]
        public void DecompressRefusesDamagedPackage()
        {
            string source = NewFolder("version");
            var data = new byte[8192];
            new Random(7).NextBytes(data);
            File.WriteAllBytes(Path.Combine(source, "robotsys.img.ud"), data);
            string zip = Path.Combine(NewFolder("zip"), "update.zip");
            Assert.True(ZipHelper.Compress(source, zip));

            string target = NewFolder("unpacked");
            Assert.True(ZipHelper.Decompress(zip, target));
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(target, "robotsys.img.ud")));

            byte[] damaged = File.ReadAllBytes(zip);
            damaged[damaged.Length / 2] ^= 0xFF;
            File.WriteAllBytes(zip, damaged);
            Assert.ThrowsAny<Exception>(() => ZipHelper.Decompress(zip, NewFolder("unpacked")));
        }

        /// <summary>A package entry whose path leaves the target folder ("../") is not written.</summary>
        [Fact]
        public void DecompressSkipsEntriesOutsideTarget()
        {
            string zip = Path.Combine(NewFolder("zip"), "evil.zip");
            using (var stream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(zip)))
            {
                foreach (string name in new[] { "../escaped.txt", "version" })
                {
                    stream.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry(name));
                    stream.Write(new byte[] { 1, 2, 3 }, 0, 3);
                    stream.CloseEntry();
                }
            }
            string root = NewFolder("root");
            string target = Path.Combine(root, "unpacked");
            Assert.True(ZipHelper.Decompress(zip, target));
            Assert.True(File.Exists(Path.Combine(target, "version")));
            Assert.False(File.Exists(Path.Combine(root, "escaped.txt")));
        }

        /// <summary>A two-byte telnet command (IAC NOP) in the controller's output is skipped and the text
        /// around it is read; text before an option negotiation is read once; a chunk that ends in IAC
        /// does not stop the reading.</summary>
        [Fact]
        public void TelnetSkipsTwoByteCommand()
        {
            var server = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            server.Start();
            var telnet = new InoTelnet("127.0.0.1", ((System.Net.IPEndPoint)server.LocalEndpoint).Port, 5);
            Assert.True(telnet.Connect());
            using (var client = server.AcceptTcpClient())
            {
                client.GetStream().Write(new byte[] { (byte)'A', 255, 241, (byte)'B' }, 0, 4);
                DateTime end = DateTime.Now.AddSeconds(5);
                while (!telnet.SessionLog.Contains("AB") && DateTime.Now < end) System.Threading.Thread.Sleep(50);
                // That chunk held no option to answer; the next chunk is still read.
                client.GetStream().Write(new byte[] { (byte)'C' }, 0, 1);
                end = DateTime.Now.AddSeconds(5);
                while (!telnet.SessionLog.Contains("C") && DateTime.Now < end) System.Threading.Thread.Sleep(50);
                client.GetStream().Write(new byte[] { (byte)'D', 255, 253, 1, (byte)'E' }, 0, 5);
                end = DateTime.Now.AddSeconds(5);
                while (!telnet.SessionLog.Contains("E") && DateTime.Now < end) System.Threading.Thread.Sleep(50);
                client.GetStream().Write(new byte[] { (byte)'F', 255 }, 0, 2);
                System.Threading.Thread.Sleep(500);
                client.GetStream().Write(new byte[] { (byte)'G' }, 0, 1);
                end = DateTime.Now.AddSeconds(5);
                while (!telnet.SessionLog.Contains("G") && DateTime.Now < end) System.Threading.Thread.Sleep(50);
            }
            server.Stop();
            Assert.Contains("AB", telnet.SessionLog);
            Assert.Contains("C", telnet.SessionLog);
            Assert.Contains("CDE", telnet.SessionLog);
            Assert.Contains("G", telnet.SessionLog);
        }

        /// <summary>Output that comes after a command was sent is read once and in order.</summary>
        [Fact]
        public void TelnetReadsOutputAfterSendInOrder()
        {
            var server = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            server.Start();
            var telnet = new InoTelnet("127.0.0.1", ((System.Net.IPEndPoint)server.LocalEndpoint).Port, 5);
            Assert.True(telnet.Connect());
            string expected = "";
            using (var client = server.AcceptTcpClient())
            {
                telnet.Send("ls");
                foreach (char c in "abc")
                {
                    var chunk = new string(c, 10000);
                    client.GetStream().Write(System.Text.Encoding.ASCII.GetBytes(chunk), 0, chunk.Length);
                    expected += chunk;
                    System.Threading.Thread.Sleep(5);
                }
                DateTime end = DateTime.Now.AddSeconds(10);
                while (!telnet.SessionLog.EndsWith(expected) && DateTime.Now < end) System.Threading.Thread.Sleep(50);
            }
            server.Stop();
            Assert.True(telnet.SessionLog.EndsWith(expected));
        }
    }
}
