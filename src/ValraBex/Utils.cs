/*
 * Hashing and symmetric-encryption helpers: Md5Sum turns bytes, or a string first encoded as
 * UTF-8, into a lowercase hex MD5 digest. The two AES methods encrypt and decrypt byte arrays in
 * CBC mode with a 128-bit key and block. Both build the cipher the same way, so data round-trips
 * only when the same iv and pass strings are given to each.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.IO.Compression;
using System;
using System.Linq;


namespace ValraBex
{
    public static class Utils
    {
        private const string CHECKMASK = "BrirevanGames";

        /// <summary>
        /// MD5 암호화 알고리즘. strToEncrypt를 MD5로 인코딩한다.
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string Md5Sum(byte[] bytes)
        {
            var md5 = new MD5CryptoServiceProvider();
            var hash = md5.ComputeHash(bytes);

            string hexHash = string.Empty;
            for (int i = 0; i < hash.Length; i++)
            {
                // ToString(b, 16) gives lowercase hex with no leading zero, so byte 0x0A becomes
                // "a" and PadLeft makes it "0a". The 16 hash bytes give 32 characters.
                hexHash += System.Convert.ToString(hash[i], 16).PadLeft(2, '0');
            }

            return(hexHash.PadLeft(32, '0'));
        }

        public static string Md5Sum(string strToEncrypt)
        {
            var utf8 = new UTF8Encoding();
            byte[] bytes = utf8.GetBytes(strToEncrypt);
            return Md5Sum(bytes);
        }

        /// <summary>
        /// AES CBC 방식 암호화(128) 
        /// </summary>
        /// <param name="byteData">원본 문자열</param>
        /// <param name="iv">초기화 벡터</param>
        /// <param name="pass">암호화 키</param>
        /// <returns>암호화 된 문자열</returns>
        public static byte[] AES_CBC_Encodeing(byte[] byteData, string iv, string pass)
        {
            RijndaelManaged rdm = new RijndaelManaged();
            rdm.BlockSize = 128;
            rdm.KeySize = 128;
            // Zero padding fills the last block with zero bytes, so a 20-byte input encrypts to 32
            // bytes.
            rdm.Padding = PaddingMode.Zeros;
            rdm.Mode = CipherMode.CBC;
            // The iv and pass strings are padded with spaces or cut to 16 characters before UTF-8
            // encoding; for example, "abc" becomes "abc" plus 13 spaces. With ASCII text, each
            // yields the 16 bytes that AES-128 needs.
            rdm.IV = System.Text.Encoding.UTF8.GetBytes(iv.PadRight(rdm.KeySize / 8).Substring(0, rdm.KeySize / 8));          //사용자 입력       문자열
            rdm.Key = System.Text.Encoding.UTF8.GetBytes(pass.PadRight(rdm.KeySize / 8).Substring(0, rdm.KeySize / 8));        //사용자 입력       키값
            ICryptoTransform trans = rdm.CreateEncryptor();
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, trans, CryptoStreamMode.Write);//작업종류지정

            cs.Write(byteData, 0, byteData.Length);//쓰기단계

            // FlushFinalBlock writes the last padded block; without it, the final block would be
            // missing from ms.
            cs.FlushFinalBlock();

            byte[] encryptedBytes = ms.ToArray();
            return encryptedBytes;
        }

        /// <summary>
        /// AES CBC 방식 복호화(128) 
        /// </summary>
        /// <param name="byteData">암호화 된 문자열</param>
        /// <param name="iv">초기화 벡터</param>
        /// <param name="pass">암호화 키</param>
        /// <returns>복호화 된 문자열</returns>
        public static byte[] AES_CBC_Decoding(byte[] byteData, string iv, string pass)
        {
            RijndaelManaged rdm = new RijndaelManaged();
            rdm.BlockSize = 128;
            rdm.KeySize = 128;
            rdm.Padding = PaddingMode.Zeros;
            rdm.Mode = CipherMode.CBC;
            rdm.IV = System.Text.Encoding.UTF8.GetBytes(iv.PadRight(rdm.KeySize / 8).Substring(0, rdm.KeySize / 8));          //사용자 입력       문자열
            rdm.Key = System.Text.Encoding.UTF8.GetBytes(pass.PadRight(rdm.KeySize / 8).Substring(0, rdm.KeySize / 8));        //사용자 입력       키값
            ICryptoTransform trans = rdm.CreateDecryptor();

            byte[] plain = new byte[byteData.Length];

            MemoryStream ms = new MemoryStream(byteData);
            CryptoStream cs = new CryptoStream(ms, trans, CryptoStreamMode.Read);//작업종류 지정

            int decrypted = cs.Read(plain, 0, plain.Length);

            // Zero padding is not stripped on decryption, so the result keeps the trailing zero
            // bytes added when encrypting. Resize trims plain to the byte count that Read
            // returned.
            Array.Resize(ref plain, decrypted);

            return plain;
        }
    }
}
