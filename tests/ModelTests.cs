using System;
using System.Text.Json;
using WELRETEC.ClientAPI.Model;
using Xunit;

namespace WELRETEC.ClientAPI.Tests
{
    public class ModelTests
    {
        private static readonly JsonSerializerOptions Options = new JsonSerializerOptions { Converters = { new ClientMessagesSendPostRequestJsonConverter() } };

        [Fact]
        public void MessageRequestKeepsOnlyTheFieldsGiven()
        {
            var request = JsonSerializer.Deserialize<ClientMessagesSendPostRequest>("{\"user\":\"u1\",\"text\":\"call me\"}", Options);

            Assert.Equal("u1", request.User);
            Assert.False(request.TitleOption.IsSet);
            Assert.Equal("{\"user\":\"u1\",\"text\":\"call me\"}", JsonSerializer.Serialize(request, Options));
        }

        [Fact]
        public void MessageRequestRejectsNull()
        {
            Assert.Throws<ArgumentNullException>(() => JsonSerializer.Deserialize<ClientMessagesSendPostRequest>("{\"title\":null}", Options));
        }
    }
}
