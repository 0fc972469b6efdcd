using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyVersion("4.0.0.0")]

namespace Torderel.Framework
{
    internal static class AssemblyData
    {
        /// <summary>
        /// Informational constant; the assembly version above is set independently of it.
        /// </summary>
        public const string DvdVersion = "14.1x";

        // Must be public for the Micro Kernel.
        public const string TorderelSnkPublicKey =
            "0024000004800000" +
            "9400000006020000" +
            "00240000525341310004000001000100" +
            "499d11bc72a12f2e13e81056cf6228e0" +
            "68c8cd9f415d4741b3cef0414ebbbbbe" +
            "08073d97ce1921d7a51280a2c4c6c2b7" +
            "0f395e305a65c69bfd06c5666320ac50" +
            "1a468114a46c12dfa9e6f208e0b24437" +
            "79792f8b76d1ee105a4caabec8bc7652" +
            "742b6b32edd8a48a51ad0381c3c77b93" +
            "1a189be7bad3ce35aef2b1a4b6f372d8"
            ;

        public const string SolveriaInternalSnkPublicKey =
            "00240000048000009400000006020000" +
            "00240000525341310004000001000100" +
            "6131d3747bc07b27484f9fc472f91b9d" +
            "5605e5c0583ee7d6fad0a855214bcf67" +
            "e18ec2d978fa75b17a4e2a499bc6ba7a" +
            "84bec5c7caaea635bb646f279e1c8b7e" +
            "09a4f4cf15316d8507a9a0f2d52247cd" +
            "550f355925e9ca4ae3505b6f1f4dff14" +
            "cc5c1898eb351aef40201aa7ed41eb44" +
            "4adfc7bcca1b0986ab1caed471e2b4a2"
            ;
    }
}
