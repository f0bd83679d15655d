/*
 * Exception type that carries only a message, which is passed straight to the base Exception
 * constructor.
 */
using System;
using Solrivex.Network.Api.UserService.Dto;

namespace Solrivex.Common.Services
{
    public class BalanceDisplayCheckFailedException : Exception
    {
        public BalanceDisplayCheckFailedException(string message) : base(message)
        {
        }
    }
}
